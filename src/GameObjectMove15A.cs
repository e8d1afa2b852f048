/*
 * Moves the object back and forth along x at speed per frame, between local x -1.2 and -0.6.
 */
using UnityEngine;

public class GameObjectMove15A : MonoBehaviour {
    public float speed;
    private bool move15;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // move15 starts false, so the object first moves right. It turns left once past -0.6 and
        // right again below -1.2.
        if (transform.localPosition.x < -1.2f)
        {
            move15 = false;
        }
        if (transform.localPosition.x > -0.6f)
        {
            move15 = true;
        }
        if (move15)
        {

            transform.position = new Vector3(transform.position.x -speed, transform.position.y, transform.position.z);
        }
        else
        {

            transform.position = new Vector3(transform.position.x +speed, transform.position.y, transform.position.z); ;
        }


    }
}
