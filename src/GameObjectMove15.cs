/*
 * Moves the object back and forth along x at speed per frame, between local x 0.6 and 1.2.
 */
using UnityEngine;

public class GameObjectMove15 : MonoBehaviour {
    public float speed;
    private bool drive;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // drive starts false, so the object first moves right until past 1.2, then left until
        // below 0.6.
        if (transform.localPosition.x < 0.6f)
        {
            drive = false;
        }      
        if (transform.localPosition.x > 1.2f)
        {
            drive = true;
        }
        if (drive)
        {

            transform.position = new Vector3(transform.position.x -speed, transform.position.y , transform.position.z);
        }
        else
        {

            transform.position = new Vector3(transform.position.x + speed, transform.position.y , transform.position.z); 
        }


    }
}
