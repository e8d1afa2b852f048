/*
 * Offers a choice after the player fails. Replay opens the results panels, while playVideo plays a
 * rewarded ad and hides this panel. A Rewarded or interstitial result revives the player through
 * BattleClass and starts the background animation; any other result opens the results panels
 * instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class tipPanel : MonoBehaviour
{
    Button replay;
    Button playVideo;
    Button clearButton;
    int i = 5;
    LanguageData languageData;
    Text ONEMORETRY;

    /// <summary>
    /// Set on the first qualifying callback and never cleared after Start. Later callbacks on this
    /// instance, such as a Closed after a Rewarded, are therefore ignored and do not open the
    /// results panels over the revived game.
    /// </summary>
    bool hasGetReward;

    void Start()
    {
        initLanguage();
        musicManager._ins.PlayClip(musicManager._ins.pageAcross);
        replay = GameObject.Find("replay").GetComponent<Button>();
        playVideo = GameObject.Find("playVideo").GetComponent<Button>();
        clearButton = GameObject.Find("clearButton").GetComponent<Button>();
        EventTriggerListener.Get(replay.gameObject).onClick = OnClick;
        EventTriggerListener.Get(playVideo.gameObject).onClick = OnClick;
        EventTriggerListener.Get(clearButton.gameObject).onClick = OnClick;
        hasGetReward = false;
    }

    public void initLanguage()
    {
        languageData = new LanguageData();
        LanguageManager._instand.ReadCustomInfo(GameManager._ins.languageId, languageData);
        ONEMORETRY = GameObject.Find("ONEMORETRY").GetComponent<Text>();
        ONEMORETRY.text = languageData.Hint4;

    }
    protected void OnClick(GameObject sender)
    {
        if (sender == replay.gameObject)
        {
            // Replay hides this panel before showing both results objects.
            UIManager._ins.HideUI(UIManager._ins.tipPanel);
            UIManager._ins.ShowUI(UIManager._ins.accountPanel);
            UIManager._ins.ShowUI(UIManager._ins.accountPanelGo);
        }
        if (sender == playVideo.gameObject)
        {
            // The player is revived only when the video reports a reward.
            RewardVideoAdmob._ins.ShowRewardAD(RewardVideoCallBack);
            UIManager._ins.HideUI(UIManager._ins.tipPanel);
        }
    }

    private void RewardVideoCallBack(RewardVideoCallBackType actType)
    {
        if (hasGetReward)
        {
            return;
        }
        // FailedToLoad and Closed fall through to the else branch.
        if (actType == RewardVideoCallBackType.Rewarded || actType == RewardVideoCallBackType.interstitial)
        {
            hasGetReward = true;
            BattleClass._ins.rebirthPlayer();
            BgColor._ins.StartAnimation();
        }
        else
        {
            UIManager._ins.ShowUI(UIManager._ins.accountPanel);
            UIManager._ins.ShowUI(UIManager._ins.accountPanelGo);
        }
    }
}
