/*
 * Moves the object up and down between local y 0.4 and 1.8 and swaps which pair of collider
 * objects is active. Above local y 1.12, collider2 and collider4 are on and collider1 and
 * collider3 are off; otherwise it is the reverse. The four are found by name in Awake.
 */
using UnityEngine;

public class GameObjectMoveRound : MonoBehaviour {
    public float speed;
    private bool move;
    public bool ColliderOpen;
    private bool ColliderOpen2;
    private  GameObject collider1,collider2,collider3,collider4;

    void Awake()
    {
        collider1 = GameObject.Find("collider1");
        collider2 = GameObject.Find("collider2");
        collider3 = GameObject.Find("collider3");
        collider4 = GameObject.Find("collider4");
    }
    // Use this for initialization
    void Start () {
        // Overrides any speed set in the Inspector, so every instance moves 0.03 world units per
        // frame.
        speed = 0.03f;
        Debug.Log(ColliderOpen);
    }
	
	// Update is called once per frame
	void Update () {
        if(transform.localPosition.y <0.4f)
        {
            move = true;
        }
        if(transform.localPosition.y > 1.8f)
        {
            move = false;
        }
        if(move)
        {
            transform.position = new Vector3(transform.position.x , transform.position.y+speed, transform.position.z);
        }
        else
        {
            transform.position = new Vector3(transform.position.x, transform.position.y-speed, transform.position.z);

        }
        // These two tests cover every value, so ColliderOpen is recomputed each frame and an
        // Inspector value lasts only until the first Update.
        if(transform.localPosition.y <=1.12f)
        {
            ColliderOpen = false;
        }
        if(transform.localPosition.y >1.12f)
        {
            ColliderOpen = true;
        }
        if(ColliderOpen)
        {
            collider2.SetActive(true);
            collider4.SetActive(true);
        }
        else
        {
            collider2.SetActive(false);
            collider4.SetActive(false);
        }
        if(ColliderOpen)
        {
            collider1.SetActive(false);
            collider3.SetActive(false);
        }
        else
        {
            collider1.SetActive(true);
            collider3.SetActive(true);
        }

    }
}
