using UnityEngine;

public class GameObjRotation : MonoBehaviour {
    public float speed;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        // speed is in degrees per second around world Y, scaled by frame time.
        transform.Rotate(new Vector3(0, speed * Time.deltaTime, 0), Space.World);

    }
}
