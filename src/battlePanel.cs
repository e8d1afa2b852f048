/*
 * Shows the live run distance from BattleClass on a text found by name and refreshes it each
 * frame. Other code can move that label between heights 700 and 866.
 */
using UnityEngine;
using UnityEngine.UI;

public class battlePanel : MonoBehaviour
{
    public static battlePanel _ins;

    Text currentDistance;

    void Awake()
    {
        _ins = this;
        currentDistance = GameObject.Find("currentDistance").GetComponent<Text>();
        currentDistance.transform.localPosition = new Vector3(-79f, 700, 0f);
    }

    void Start()
    {
    }

    void Update()
    {
        // Skips any frame where the label or the BattleClass instance is missing.
        if (currentDistance != null && BattleClass._ins)
        {
            currentDistance.text = BattleClass._ins.currentDistance + "<size=40> cm</size>";
        }
    }

    public void currentDistancePosUP()
    {
        currentDistance.transform.localPosition = new Vector3(-79f, 866, 0f);
    }

    public void currentDistancePosDown()
    {
        currentDistance.transform.localPosition = new Vector3(-79f, 700f, 0f);
    }
}
