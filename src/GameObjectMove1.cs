/*
 * Moves the object up and down between local y -0.3 and 1.5 and shows or hides two pairs of blocks
 * by its height: fangkuai2 and fangkuai4 while below local y 1.05, fangkuai1 and fangkuai3 while
 * above 0.18. Between 0.18 and 1.05 all four are active. The blocks are found by name in Start, so
 * Update relies on them having been active then.
 */
using UnityEngine;

public class GameObjectMove1 : MonoBehaviour {
    public float speed;
    private bool Move;
    private bool GameObjectBlock;
    private bool GameObjectBlock1;
    private GameObject fangkuai1;
    private GameObject fangkuai2;
    private GameObject fangkuai3;
    private GameObject fangkuai4;

    // Use this for initialization
    void Start () {
        fangkuai1 = GameObject.Find("fangkuai1");
        fangkuai2 = GameObject.Find("fangkuai2");
        fangkuai3 = GameObject.Find("fangkuai3");
        fangkuai4 = GameObject.Find("fangkuai4");
    }

    // Update is called once per frame
    void Update () {
        // Move starts false, so the object sinks first. It turns upward below -0.3 and downward
        // above 1.5.
        if (transform.localPosition.y > 1.5f)
        {
            Move = false;
        }

        if (transform.localPosition.y < -0.3f)
        {
            Move = true;
        }
        if (Move)
        {

            // Each frame adds a fixed speed in world space, with no Time.deltaTime factor.
            transform.position = new Vector3(transform.position.x, transform.position.y +speed, transform.position.z); 
        }
        else
        {

            transform.position = new Vector3(transform.position.x, transform.position.y -speed, transform.position.z);
        }



        if (transform.localPosition.y > 1.05f)
        {
            GameObjectBlock = false;
        }

        if(transform.localPosition.y < 1.05f)
        {
            GameObjectBlock = true;
        }
        if (GameObjectBlock)
        {
            fangkuai2.SetActive(true);
            fangkuai4.SetActive(true);

        }
        else
        {
            fangkuai2.SetActive(false);
            fangkuai4.SetActive(false);
        }

        if (transform.localPosition.y <0.18f)
        {
            GameObjectBlock1 = false;
        }
        if(transform.localPosition.y >0.18f)
        {
            GameObjectBlock1 = true;
        }
        if (GameObjectBlock1)
        {
            fangkuai1.SetActive(true);
            fangkuai3.SetActive(true);
        }
        else
        {
            fangkuai1.SetActive(false);
            fangkuai3.SetActive(false);
        }
    }
}
