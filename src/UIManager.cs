/*
 * Keeps a static reference to itself and to six top-level panels, which Awake finds by name and
 * deactivates at once. Other scripts then open and close those panels through ShowUI and HideUI.
 */
using UnityEngine;

public class UIManager : MonoBehaviour {
    public static UIManager _ins;

    public GameObject battlePanel ;
    public GameObject tipPanel ;
    public GameObject battleSetPanel ;
    public GameObject accountPanel ;
    public GameObject accountPanelGo;
    public GameObject canvasSetPanel;

    void Awake() {
        _ins = this;
        // GameObject.Find sees only active objects, so each panel must be active in the scene when
        // this runs. If a panel is missing, the field stays null and HideUI throws on it.
        battlePanel = GameObject.Find("battlePanel");
        tipPanel = GameObject.Find("tipPanel");
        battleSetPanel = GameObject.Find("battleSetPanel");
        accountPanel = GameObject.Find("accountPanel");
        accountPanelGo = GameObject.Find("accountPanelGo");
        canvasSetPanel = GameObject.Find("canvasSetPanel");
        HideUI(battlePanel);
        HideUI(tipPanel);
        HideUI(battleSetPanel);
        HideUI(accountPanel);
        HideUI(accountPanelGo);
        HideUI(canvasSetPanel);
    }

    public void ShowUI(GameObject panel) {
        panel.SetActive(true);
    }

    public void HideUI(GameObject panel) {
        panel.SetActive(false);
    }
}
