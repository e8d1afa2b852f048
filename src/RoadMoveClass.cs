/*
 * Scrolls one road segment down at 3 world units per second while starMoveRoad is set, and
 * recycles it once it falls below local y -10.
 */
using UnityEngine;

public class RoadMoveClass : MonoBehaviour
{
    public static RoadMoveClass _ins;
    public bool starMoveRoad;
    private float moveSpeed = 3f;
    public GameObject roadPool;
    void Awake()
    {
        _ins = this;
        this.roadPool = GameObject.Find("roadPool");
    }
    void Update()
    {
        if (starMoveRoad)
        {
            transform.Translate(0, -Time.deltaTime * moveSpeed, 0, Space.World);
        }
        //遍历父物体
        if (transform.localPosition.y < -10f )
        {
            transform.localPosition = new Vector3(0, 20, 0.5f);
            //切换内容
            for (int i = 0; i < transform.childCount; i++)
            {
                roadPool.GetComponent<roadPool>().IntoPool(transform.GetChild(i).gameObject);
            }
            BattleClass._ins.GreateBlock(transform);
        }
       

    }
}
