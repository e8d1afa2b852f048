/*
 * Slides the object back and forth along x by speed world units each frame, turning around once
 * its local x passes ±1.25.
 */
using UnityEngine;

public class QuadMove24A : MonoBehaviour {

    public float speed;
    bool quadmove1;

	void Start () {
		
	}
	
	
	void Update () {


        // Inside the range the flag keeps its value, so direction changes only at the ends; it
        // starts false, heading toward +x.
        if (transform.localPosition.x < -1.25f)
        {
            quadmove1 = false;
        }
        if (transform.localPosition.x > 1.25f)
        {
            quadmove1 = true;
        }
        if (quadmove1)
        {
            transform.position = new Vector3(transform.position.x - speed, transform.position.y, transform.position.z);
        }
        else
        {
            transform.position = new Vector3(transform.position.x + speed, transform.position.y, transform.position.z);
        }
		
	}
}
