using UnityEngine;

public class GameObjRotation1 : MonoBehaviour {
    public float speed;
    public float x, y,z;

    // Use this for initialization
    void Start () {
        // Frame time is sampled once here. After that, z is applied as fixed degrees per frame,
        // like x and y, so the spin rate follows the frame rate.
        z = speed * Time.deltaTime;
    }
	
	// Update is called once per frame
	void Update () {
        

        transform.Rotate(x, y, z, Space.World);
    }
}
