/*
 * Slides the object left and right between local x -0.88 and 0.88 and toggles the xuanzhuan
 * objects by its position. xuanzhuan2 and xuanzhuan3 are active left of local x -0.0799,
 * xuanzhuan1 and xuanzhuan4 are active right of 0.19, and none are active between. The four are
 * found by name in Start.
 */
using UnityEngine;

public class GameObjectMove12 : MonoBehaviour {
    public float speed;
    private bool go;
    private bool GoGo;
    private bool GoGo1;
    private GameObject xuanzhuan1, xuanzhuan2, xuanzhuan3, xuanzhuan4;

    // Use this for initialization
    void Start () {
        xuanzhuan1 = GameObject.Find("xuanzhuan1");
        xuanzhuan2 = GameObject.Find("xuanzhuan2");
        xuanzhuan3 = GameObject.Find("xuanzhuan3");
        xuanzhuan4 = GameObject.Find("xuanzhuan4");
    }
	
	// Update is called once per frame
	void Update () {
        // go starts false, so the object first moves left. The direction changes only past either
        // limit, which gives a full sweep between them.
        if (transform.localPosition.x > 0.88f)
        {
            go = false;
        }
        if(transform.localPosition.x < -0.88f)
        {
            go = true;
        }

        if(go)
        {
            transform.position = new Vector3(transform.position.x+speed, transform.position.y, transform.position.z);
        }
        else
        {
            transform.position = new Vector3(transform.position.x-speed, transform.position.y, transform.position.z);
        }




        // At exactly -0.0799 neither test matches, and GoGo keeps its previous frame's value.
        // GoGo1 behaves the same way at 0.19.
        if (transform.localPosition.x > -0.0799f)
        {
            GoGo = false;
        }
        if (transform.localPosition.x < -0.0799f)
        {
            GoGo = true;
        }

        if (GoGo)
        {
            xuanzhuan2.SetActive(true);
            xuanzhuan3.SetActive(true);
        }
        else
        {
            xuanzhuan2.SetActive(false);
            xuanzhuan3.SetActive(false);
        }



        if (transform.localPosition.x > 0.19f)
        {
            GoGo1 = true;
        }
        if (transform.localPosition.x < 0.19f)
        {
            GoGo1 = false;
        }
        if (GoGo1)
        {
            xuanzhuan1.SetActive(true);
            xuanzhuan4.SetActive(true);
        }
        else
        {
            xuanzhuan1.SetActive(false);
            xuanzhuan4.SetActive(false);
        }

    }
}
