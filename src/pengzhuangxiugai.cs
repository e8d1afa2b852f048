/*
 * Moves the object up and down between local y −0.96 and 0 at speed world units per frame. It
 * switches zhuang1 and zhuang2 on near the top and zhuang3 on near the bottom.
 */
using UnityEngine;

public class pengzhuangxiugai : MonoBehaviour {

    public float speed;
    bool open;

    bool PengzhuangOpen;
    bool PengzhuangOpen1;

    GameObject zhuang1;
    GameObject zhuang2;
    GameObject zhuang3;

    /// <summary>
    /// The three objects are found by name, so they must be active when Awake runs. Deactivating
    /// them later does not lose the stored references.
    /// </summary>
    void Awake() {
        zhuang1 = GameObject.Find("zhuang1");
        zhuang2 = GameObject.Find("zhuang2");
        zhuang3 = GameObject.Find("zhuang3");
    }

	void Start () {
		
	}
	
	void Update () {
        // Between the limits, open keeps its value. It starts false, so motion begins downward.
        if (transform.localPosition.y> 0f)
        {
            open = false;
        }
        if ( transform.localPosition.y <-0.96f)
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

       
        // zhuang1 and zhuang2 are on only above −0.067, and zhuang3 only below −0.887. At exactly
        // either value, both branches are skipped and the flag keeps its last value.
        if (transform.localPosition.y < -0.067f)
        {
            PengzhuangOpen = false;
        }
        if (transform.localPosition.y > -0.067f)
        {
            PengzhuangOpen = true;
        }

        if (PengzhuangOpen)
        {
            zhuang1.SetActive(true);
            zhuang2.SetActive(true);
        }
        else
        {
            zhuang1.SetActive(false);
            zhuang2.SetActive(false);
        }

        if (transform.localPosition.y > -0.887f)
        {
            PengzhuangOpen1 = false;
        }
        if (transform.localPosition.y < -0.887f)
        {
            PengzhuangOpen1 = true;
        }

        if (PengzhuangOpen1)
        {
            zhuang3.SetActive(true);
        }
        else
        {
            zhuang3.SetActive(false);
        }




    }
}
