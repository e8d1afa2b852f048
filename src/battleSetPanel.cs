/*
 * Wires up the setting button, found by name in Start, so that a click opens the settings panel
 * through UIManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class battleSetPanel : MonoBehaviour
{

    Button setting;
    Button rankingList;
    Button award;
    Button noAds;
    Button closeBtn;

    void Start()
    {
        // Find needs the button to be active when Start runs.
        setting = GameObject.Find("setting").GetComponent<Button>();

        EventTriggerListener.Get(setting.gameObject).onClick = OnClick;
    }

    protected void OnClick(GameObject sender)
    {
        if (sender == setting.gameObject)
        {
            UIManager._ins.ShowUI(UIManager._ins.canvasSetPanel);
        }
        if (rankingList != null && sender == rankingList.gameObject)
        {
        }
    }
}
