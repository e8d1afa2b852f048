using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class TipTextManager : MonoBehaviour
{
    public Text tipText;
    public static TipTextManager Instance;
    // Start is called before the first frame update
    void Awake()
    {
        Instance = this;
    }

    public void ShowTip(string msg)
    {
        // Completes an earlier fade first, so its OnComplete cannot clear this message.
        tipText.DOKill(true);
        tipText.text = msg;
        // Fade length depends on frame time: about 3.3 s at 60 fps, 6.7 s at 30 fps.
        tipText.DOFade(0, 200 * Time.deltaTime).OnComplete(delegate ()
        {
            tipText.color = new Color(1, 1, 1, 1);
            tipText.text = string.Empty;
        });
    }
}
