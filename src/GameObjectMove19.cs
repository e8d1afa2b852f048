/*
 * Sweeps the object along x at speed per frame between local x -2.32 and 2.15, a range that is not
 * even around zero.
 */
using UnityEngine;

public class GameObjectMove19 : MonoBehaviour {
    public float speed;
    private bool move19;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // move19 starts false, so the first sweep goes right. Between the limits the direction is
        // kept.
        if(transform.localPosition.x < -2.32f)
        {
            move19 = false;
        }
        if(transform.localPosition.x > 2.15f)
        {
            move19 = true;
        }
        if(move19)
        {

            transform.position = new Vector3(transform.position.x -speed, transform.position.y , transform.position.z);
        }
        else
        {

            transform.position = new Vector3(transform.position.x +speed, transform.position.y , transform.position.z);
        }

    }

}
