using UnityEngine;

public class GameObRotateAround : MonoBehaviour {

    public GameObject Axis;
    public float RotateSpeed;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // RotateSpeed is in degrees per frame, not per second, so the spin rate changes with frame
        // rate.
        transform.RotateAround(Axis.transform.position, new Vector3(0f, 0f, -1f), RotateSpeed);
    }
}
