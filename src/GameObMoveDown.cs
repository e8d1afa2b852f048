/*
 * Bobs the object up and down and toggles two pairs of scene objects by its height: pengzhuang5
 * and pengzhuang6 are active only below local y 2.65, and pengzhuang7 and pengzhuang8 only above
 * 2.62, so both pairs are active between those heights. The four objects are looked up by name in
 * Awake, and Update uses them with no null check.
 */
using UnityEngine;

public class GameObMoveDown : MonoBehaviour {

    public float speed;
    private bool Act;
    private bool pengzhuangAct;
    private bool pengzhuangAct1;
    private GameObject pengzhuang5;
    private GameObject pengzhuang6;
    private GameObject pengzhuang7;
    private GameObject pengzhuang8;


    void Awake()
    {
        pengzhuang5 = GameObject.Find("pengzhuang5");
        pengzhuang6 = GameObject.Find("pengzhuang6");
        pengzhuang7 = GameObject.Find("pengzhuang7");
        pengzhuang8 = GameObject.Find("pengzhuang8");
    }
    // Use this for initialization

    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Act starts false, so the object first rises. It flips only above local y 3.2 or below 2
        // and keeps its value in between.
        if(transform.localPosition.y < 2f)
        {
            Act = false;
        }
        if(transform.localPosition.y > 3.2f)
        {
            Act = true;
        }
        if(Act)
        {
            // The step is speed per frame, not scaled by Time.deltaTime.
            transform.position = new Vector3(transform.position.x, transform.position.y - speed, transform.position.z);

        }
        else
        {
            transform.position = new Vector3(transform.position.x, transform.position.y + speed, transform.position.z);
        }

        if(transform.localPosition.y > 2.65f)
        {
            pengzhuangAct = false;
        }
        if(transform.localPosition.y <2.65f)
        {
            pengzhuangAct = true;
        }
        if(pengzhuangAct)
        {
            pengzhuang5.SetActive(true);
            pengzhuang6.SetActive(true);
        }
        else
        {
            pengzhuang5.SetActive(false);
            pengzhuang6.SetActive(false);
        }

        if(transform.localPosition.y < 2.62f)
        {
            pengzhuangAct1 = false;
        }
        if(transform.localPosition.y > 2.62f)
        {
            pengzhuangAct1 = true;
        }
        if(pengzhuangAct1)
        {
            pengzhuang7.SetActive(true);
            pengzhuang8.SetActive(true);
        }
        else
        {
            pengzhuang7.SetActive(false);
            pengzhuang8.SetActive(false);
        }
    }
}
