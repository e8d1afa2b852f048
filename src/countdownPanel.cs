using UnityEngine;
using UnityEngine.UI;

public class countdownPanel : MonoBehaviour
{
    private Image huanImage;
    // Start is called before the first frame update
    void Start()
    {
        huanImage =GameObject.Find("huan").GetComponent<Image>();
    }

    // Update is called once per frame
    void Update()
    {
        // The ring empties over the 3-second countdown; keep this 3 equal to BattleClass's reset
        // value.
        huanImage.fillAmount = BattleClass._ins.invincibleCD/3;
    }
}
