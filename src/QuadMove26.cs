/*
 * Slides the object back and forth along x by speed world units each frame, turning around once
 * its local x passes ±1.72.
 */
using UnityEngine;

public class QuadMove26 : MonoBehaviour {


    public float speed;
    bool quadmove3;

	void Start () {
		
	}
	
	
	void Update () {


        // Inside the range the flag keeps its value, so direction changes only at the ends; it
        // starts false, heading toward +x.
        if (transform.localPosition.x < -1.72f)
        {
            quadmove3 = false;
        }
        if (transform.localPosition.x > 1.72)
        {
            quadmove3 = true;
        }
        if (quadmove3)
        {
            transform.position = new Vector3(transform.position.x - speed, transform.position.y, transform.position.z);
        }
        else
        {
            transform.position = new Vector3(transform.position.x + speed, transform.position.y, transform.position.z);
        }

    }
}
