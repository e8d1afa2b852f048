/*
 * Moves the object between local y -1.2 and 0 at speed per frame and switches two pairs of scene
 * objects by its height. pengzhuang1 and pengzhuang2 are active above local y -0.47, pengzhuang3
 * and pengzhuang4 below -0.6499, and neither pair between those heights. The four are found by
 * name in Awake, and GameObject.Find returns only active objects, so each must be active when the
 * scene loads.
 */
using UnityEngine;

public class GameObMoveUp : MonoBehaviour {
    public float speed;
    private bool open;
    private bool pengzhuangOpen;
    private GameObject pengzhuang1;
    private GameObject pengzhuang2;
    private GameObject pengzhuang3;
    private GameObject pengzhuang4;
    private bool pengzhuang2Open2;

    // Use this for initialization
    void Awake()
    {
        pengzhuang1  = GameObject.Find("pengzhuang1");
        pengzhuang2 = GameObject.Find("pengzhuang2");
        pengzhuang3 = GameObject.Find("pengzhuang3");
        pengzhuang4 = GameObject.Find("pengzhuang4");
    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // open starts false, so the object first sinks until local y drops below -1.2, then rises
        // until it passes 0. Between the limits the direction is kept.
        if (transform.localPosition.y > 0f)
        {
            open = false;
        }
        if (transform.localPosition.y < -1.2f)
        {
            open = true;
        }
        if (open)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y + speed, transform.position.z);

        }
        else
        {
            transform.position = new Vector3(transform.position.x, transform.position.y - speed, transform.position.z);
        }

        if (transform.localPosition.y < -0.47f)
        {
            pengzhuangOpen = false;
        }
        if (transform.localPosition.y > -0.47)
        {
            pengzhuangOpen = true;
        }
        if (pengzhuangOpen)
        {
            pengzhuang1.SetActive(true);
            pengzhuang2.SetActive(true);
        }
        else
        {
            pengzhuang1.SetActive(false);
            pengzhuang2.SetActive(false);

        }

        if (transform.localPosition.y > -0.6499f)
        {
            pengzhuang2Open2 = false;
        }
        if (transform.localPosition.y < -0.6499f)
        {
            pengzhuang2Open2 = true;
        }


        if (pengzhuang2Open2)
        {
            pengzhuang3.SetActive(true);
            pengzhuang4.SetActive(true);
        }
        else
        {
            pengzhuang3.SetActive(false);
            pengzhuang4.SetActive(false);
        }
    }
}
