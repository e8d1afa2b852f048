/*
 * Drives the background Animator: it stays disabled until StartAnimation, which also clears dead;
 * bgDeadAnimation sets dead, and StopAnimation disables the Animator without resetting the flag.
 */
using UnityEngine;

public class BgColor : MonoBehaviour
{
    public static BgColor _ins;
    public MeshRenderer bgGameobject;
    private int colorId;
    private float lerp1;
    void Awake()
    {
        _ins = this;
    }
    void Start()
    {
        gameObject.GetComponent<Animator>().enabled = false;
    }


    public void bgDeadAnimation() {
        gameObject.GetComponent<Animator>().SetBool("dead",true);
    }
    public void StartAnimation() {
        gameObject.GetComponent<Animator>().enabled = true;
        gameObject.GetComponent<Animator>().SetBool("dead", false);
    }

    public void StopAnimation() {
        gameObject.GetComponent<Animator>().enabled = false;
    }
}
