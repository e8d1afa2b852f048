/*
 * Sweeps the object along x at speed per frame between local x -1.77 and 1.77.
 */
using UnityEngine;

public class GameObjectMove20A : MonoBehaviour {
    public float speed;
    private bool move20a;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // move20a starts false, so the object moves right first. The step is not scaled by
        // Time.deltaTime, so sweep time depends on frame rate.
        if(transform.localPosition.x < -1.77f)
        {
            move20a = false;
        }
        if(transform.localPosition.x > 1.77f)
        {
            move20a = true;
        }
        if(move20a)
        {
            transform.position = new Vector3(transform.position.x -speed, transform.position.y , transform.position.z);
        }
        else
        {
            transform.position = new Vector3(transform.position.x +speed, transform.position.y , transform.position.z);
        }
        
    }
}
