/*
 * Slides the object back and forth along x by speed world units each frame, turning around once
 * its local x passes ±2.38.
 */
using UnityEngine;

public class QuadMove24B : MonoBehaviour {

    public float speed;
    bool quadmove2;

	void Start () {
		
	}
	
	void Update () {


        // Inside the range the flag keeps its value, so direction changes only at the ends; it
        // starts false, heading toward +x.
        if (transform.localPosition.x < -2.38f)
        {
            quadmove2 = false;
        }
        if (transform.localPosition.x > 2.38)
        {
            quadmove2 = true;
        }
        if (quadmove2)
        {
            transform.position = new Vector3(transform.position.x - speed, transform.position.y, transform.position.z);
        }
        else
        {
            transform.position = new Vector3(transform.position.x + speed, transform.position.y, transform.position.z);
        }

    }
}
