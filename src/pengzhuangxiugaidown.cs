/*
 * Moves the object between local y 2 and 2.96 at speed world units per frame. It turns zhuang4 and
 * zhuang5 on near the bottom and zhuang6 on near the top.
 */
using UnityEngine;

public class pengzhuangxiugaidown : MonoBehaviour {

    public float speed;
    bool Act;


    bool PengzhuangAct;

    bool PengzhuangAct1;

    GameObject zhuang4;
    GameObject zhuang5;
    GameObject zhuang6;


    void Awake()
    {
        // These objects are found by name in Awake, so each must be active and uniquely named at
        // that point.
        zhuang4 = GameObject.Find("zhuang4");
        zhuang5 = GameObject.Find("zhuang5");
        zhuang6 = GameObject.Find("zhuang6");
    }

	void Start () {
		
	}
	
	
	void Update () {



        // Act is true while the object heads down. It starts false, so motion begins upward, and
        // it flips only outside the two limits.
        if (transform.localPosition.y < 2f)
        {
            Act = false;
        }
        if (transform.localPosition.y > 2.96f)
        {
            Act = true;
        }
        if (Act)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y - speed, transform.position.z);
        }
        else
        {
            transform.position = new Vector3(transform.position.x, transform.position.y + speed, transform.position.z);
        }



        // A value of exactly 2.031 or 2.8709 leaves the flags unchanged.
        if (transform.localPosition.y > 2.031f)
        {
            PengzhuangAct = false;
        }
        if (transform.localPosition.y < 2.031f)
        {
            PengzhuangAct = true;
        }

        if (PengzhuangAct)
        {
            zhuang4.SetActive(true);
            zhuang5.SetActive(true);
        }
        else
        {
            zhuang4.SetActive(false);
            zhuang5.SetActive(false);
        }



        if (transform.localPosition.y < 2.8709f)
        {
            PengzhuangAct1 = false;
        }
        if (transform.localPosition.y > 2.8709f)
        {
            PengzhuangAct1 = true;
        }

        // zhuang6 is active only above 2.8709, which is roughly the top 0.09 of the travel.
        if (PengzhuangAct1)
        {
            zhuang6.SetActive(true);
        }
        else
        {
            zhuang6.SetActive(false);
        }






    }
}
