/*
 * Sweeps the object along x between local x -2.18 and 2.18, moving by speed each frame.
 */
using UnityEngine;

public class GameObjectMove21B : MonoBehaviour {
    public float speed;
    private bool move21b;
   
	// Use this for initialization
	void Start () {
		
	}
    
	// Update is called once per frame
	void Update () {
        // move21b starts false, so the first leg goes right. The limits are checked in local space
        // while the step is applied to the world position.
        if(transform.localPosition.x < -2.18f)
        {
            move21b = false;
        }
        if(transform.localPosition.x > 2.18f)
        {
            move21b = true;
        }
        if(move21b)
        {
            transform.position = new Vector3(transform.position.x -speed, transform.position.y , transform.position.z);
        }
        else
        {
            transform.position = new Vector3(transform.position.x +speed, transform.position.y , transform.position.z);
        }
        
    }
}
