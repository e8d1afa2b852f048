/*
 * Starts or stops scrolling of every object tagged block by setting its
 * RoadMoveClass.starMoveRoad. Each call searches again, so segments added later are included, and
 * every block-tagged object must carry RoadMoveClass.
 */
using UnityEngine;

public class ChildGameobjcet : MonoBehaviour
{
    public static ChildGameobjcet _ins;
    public Transform[] grandFa;
    public GameObject[] gameobject;
    private void Awake()
    {
        _ins = this;
    }
    public void StopMove()
    {
        gameobject = GameObject.FindGameObjectsWithTag("block");
        foreach(GameObject go in gameobject)
        {
            go.GetComponent<RoadMoveClass>().starMoveRoad = false;
        }
    }
    public void StartMove()
    {
        gameobject = GameObject.FindGameObjectsWithTag("block");
        foreach(GameObject go in gameobject)
        {
            go.GetComponent<RoadMoveClass>().starMoveRoad = true;
        }
    }
}
