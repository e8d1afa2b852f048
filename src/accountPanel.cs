/*
 * Runs the end-of-run results screen. Start localizes the headings, looks up its texts, buttons
 * and effects by name, calls BattleClass.accountWay, spawns the next obstacle preview and arms
 * four count-up animations. Update then moves each armed counter toward a target read from
 * BattleClass until it gets there, with a sound and camera shake when a new best or a finished
 * obstacle lands. A rewarded video from AvPlayButton passes extra reward to BattleClass and
 * re-arms the counters through RestartAccount. The tryAgain button reloads scene 0.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class accountPanel : MonoBehaviour
{
    public static accountPanel _ins;

    Text currentDistanceText;
    Text totalDistance;
    Text personalBest;
    Text newObstacleNumber;
    Text newObstacleComplete;

    public Button AvPlayButton;
    public Button tryAgain;
    /// <summary>
    /// Filled by CustomManager for the current custom ID. Its Level plus 6 is both the obstacle
    /// number shown on screen and the index into BattleClass.res for the spawned prefab.
    /// </summary>
    CustomData resShowData;
    Image newObstacle;
    GameObject nextGoTransform;
    /// <summary>
    /// Spawn point handed to GreatRoad, which reapplies it as local coordinates after parenting.
    /// </summary>
    Vector3 pos = new Vector3(-1.372f, 0.922f, -0.756f);
    GameObject newobstacleEffect;
    /// <summary>
    /// One-shot guard, so the finished-obstacle effect, clip and shake fire at most once per panel
    /// instance.
    /// </summary>
    bool newobstacleEffectOpen;

    GameObject newPersonalDistanceEffect;
    LanguageData languageData;
    Text distanceheadline;
    Text totaldistanceheadline;
    Text personalbestheadline;
    Text TRYAGAIN;
    Text nextlevel;

    GameObject jingqingqidai;

    void Awake()
    {
        _ins = this;
    }

    void Start()
    {
        initLanguage();
        // Each effect is found while it is still active and only then hidden, because
        // GameObject.Find cannot locate inactive objects later.
        newobstacleEffect = GameObject.Find("newobstacleEffect");
        newobstacleEffect.SetActive(false);
        newobstacleEffectOpen = true;
        newPersonalDistanceEffect = GameObject.Find("newPersonalDistanceEffect");
        newPersonalDistanceEffect.SetActive(false);
        jingqingqidai = GameObject.Find("jingqingqidai");
        jingqingqidai.SetActive(false);

        musicManager._ins.PlayClip(musicManager._ins.pageAcross);
        resShowData = new CustomData();

        nextGoTransform = GameObject.Find("nextGoTransform");

        newObstacle = GameObject.Find("newobstacle11").GetComponent<Image>();
        currentDistanceText = GameObject.Find("latestDistanceText").GetComponent<Text>();
        totalDistance = GameObject.Find("totalDistance").GetComponent<Text>();
        personalBest = GameObject.Find("personalBest").GetComponent<Text>();
        newObstacleNumber = GameObject.Find("newObstacleNumber").GetComponent<Text>();
        newObstacleComplete = GameObject.Find("newObstacleComplete").GetComponent<Text>();
        AvPlayButton = GameObject.Find("AvPlayButton").GetComponent<Button>();
        InterstitialAdmob._ins.ShowButtonInterstitial(AvPlayButton);
        EventTriggerListener.Get(AvPlayButton.gameObject).onClick = OnClick;
        tryAgain = GameObject.Find("tryAgain").GetComponent<Button>();
        EventTriggerListener.Get(tryAgain.gameObject).onClick = OnClick;

        // The counters armed below take their targets from BattleClass, so accountWay runs before
        // them.
        BattleClass._ins.accountWay();
        ShowUIInfo();

        GreatRoad(nextGoTransform.transform, pos);

        isStartcurrentDistance = true;
        isStartpersonalBestMeth();
        isStartTotalDistance = true;
        // The total counts up only over this run's share: with a total of 500 and a current
        // distance of 120, it runs from 380 to 500.
        totalDistanceStartValue = BattleClass._ins.totalDistance - BattleClass._ins.currentDistance;
        isStartNewObstacleComplete = true;

        UIManager._ins.HideUI(UIManager._ins.battlePanel);
    }

    /// <summary>
    /// Shows an interstitial on a cadence counted in PlayerPrefs. The first call stores 1, and each
    /// later call adds 1 until the stored value equals the configured SpaceTime. At that point it
    /// resets to 1 and shows the ad if one is loaded. With SpaceTime 3, calls 4, 7 and 10 show it.
    /// Nothing happens when the enterAccount position is absent or switched off.
    /// </summary>
    private void ShowInterstitial()
    {
        if (GameManager._ins.gameSaved.adConfigData.ContainsKey(ADPositionName.enterAccount) &&
            GameManager._ins.gameSaved.adConfigData[ADPositionName.enterAccount].isShow)
        {
            string key = "EnterAccount";
            if (PlayerPrefs.HasKey(key))
            {
                int value = PlayerPrefs.GetInt(key);
                if (value == GameManager._ins.gameSaved.adConfigData[ADPositionName.enterAccount].SpaceTime)
                {
                    PlayerPrefs.SetInt(key, 1);

                    if (InterstitialAdmob._ins.interstitial.IsLoaded())
                    {
                        InterstitialAdmob._ins.Showinterstitial(string.Empty);
                    }
                }
                else
                {
                    PlayerPrefs.SetInt(key, value + 1);
                }
            }
            else
            {
                PlayerPrefs.SetInt(key, 1);
            }
        }
    }

    public void initLanguage()
    {
        languageData = new LanguageData();
        LanguageManager._instand.ReadCustomInfo(GameManager._ins.languageId, languageData);
        distanceheadline = GameObject.Find("distanceheadline").GetComponent<Text>();
        totaldistanceheadline = GameObject.Find("totaldistanceheadline").GetComponent<Text>();
        personalbestheadline = GameObject.Find("personalbestheadline").GetComponent<Text>();
        TRYAGAIN = GameObject.Find("TRYAGAIN").GetComponent<Text>();
        nextlevel = GameObject.Find("nextlevel").GetComponent<Text>();

        distanceheadline.text = languageData.Hint7;
        totaldistanceheadline.text = languageData.Hint5;
        personalbestheadline.text = languageData.Hint6;
        TRYAGAIN.text = languageData.Hint9;
        nextlevel.text = languageData.Hint8;
    }

    /// <summary>
    /// Arms the best counter only when this run's distance exactly equals the stored best, meaning
    /// the run set it. Otherwise the best is written at once, with no animation.
    /// </summary>
    private void isStartpersonalBestMeth()
    {
        float personalBestDistance = PlayerPrefs.GetFloat("personalBest");
        if (BattleClass._ins.currentDistance == personalBestDistance)
        {
            isStartpersonalBest = true;
        }
        else
        {
            personalBest.text = BattleClass._ins.personalBest + "<size=40> cm</size>";
        }
    }

    public void addScoreEffect(int Score, Text text)
    {
        float addEffectScore = 0;
        if (addEffectScore < Score)
        {
            text.text = addEffectScore + "";
        }
        else
        {
            addEffectScore = Score;
            text.text = addEffectScore + "";
        }
    }

    /// <summary>
    /// Only Rewarded does anything: BattleClass applies and shows the reward, then RestartAccount
    /// re-arms the counters so they climb to the new totals. Other results are ignored.
    /// </summary>
    private void RewardVideoCallBack(RewardVideoCallBackType actType)
    {
        if (actType == RewardVideoCallBackType.Rewarded)
        {
            BattleClass._ins.reWardData();
            BattleClass._ins.ShowReward();
            _ins.RestartAccount();
        }
    }

    protected void OnClick(GameObject sender)
    {
        // AvPlayButton hides itself after one press, even when the ad position is missing or
        // disabled and no video plays.
        if (sender == AvPlayButton.gameObject)
        {
            if (GameManager._ins.gameSaved.adConfigData.ContainsKey(ADPositionName.accountVideo) &&
            GameManager._ins.gameSaved.adConfigData[ADPositionName.accountVideo].isShow)
            {
                RewardVideoAdmob._ins.ShowRewardAD(RewardVideoCallBack);
            }
            AvPlayButton.gameObject.SetActive(false);
        }
        if (sender == tryAgain.gameObject)
        {
            // tryAgain switches off the effects and both result objects, then loads the first
            // scene in the build.
            newPersonalDistanceEffect.SetActive(false);
            newobstacleEffect.SetActive(false);
            UIManager._ins.HideUI(UIManager._ins.accountPanel);
            UIManager._ins.HideUI(UIManager._ins.accountPanelGo);
            Application.LoadLevel(0);
        }
    }

    /// <summary>
    /// Coroutine that waits half a second, then plays the start clip.
    /// </summary>
    IEnumerator DelayPlayStart()
    {
        yield return new WaitForSeconds(0.5f);
        musicManager._ins.PlayClip(musicManager._ins.start);
        Debug.Log("播放音频成功了");
    }

    /// <summary>
    /// Speed multiplier shared by all counters; zero means it has not been computed yet. For a 160
    /// cm run it is 1 + 160/80 = 3, so the distance counter climbs 45 per second. A 0 cm run gets
    /// 1.
    /// </summary>
    float rate;
    float currentDistanceSpeed = 15;
    public bool isStartcurrentDistance;
    private float startValue;
    public bool isStartpersonalBest;
    private float personalBestSpeed = 15;
    private float personalBestStartValue;
    public bool isStartTotalDistance;
    private float totalDistanceSpeed = 10;
    private float totalDistanceStartValue;
    public bool isStartNewObstacleComplete;
    private float newObstacleCompleteSpeed = 10;
    private float newObstacleCompleteStartValue;

    void Update()
    {
        if (rate == 0)
        {
            rate = BattleClass._ins.currentDistance == 0 ? 1 : 1 + BattleClass._ins.currentDistance / 80;
            // Progress before this run, in percent. With currentNeedCompleteDis 200, current 50
            // and total 60, it is 60 − 25 = 35, so the counter animates only the 25 points gained.
            newObstacleCompleteStartValue = BattleClass._ins.totalCompleteProgress - BattleClass._ins.currentDistance / BattleClass._ins.currentNeedCompleteDis * 100;
        }
        if (isStartcurrentDistance)
        {
            // Each counter adds deltaTime × speed × rate, then snaps to its target and disarms
            // once it overshoots. The text shows the value truncated to an int.
            startValue += Time.deltaTime * currentDistanceSpeed * rate;
            if (startValue > BattleClass._ins.currentDistance)
            {
                isStartcurrentDistance = false;
                startValue = BattleClass._ins.currentDistance;
            }
            currentDistanceText.text = (int)startValue + "<size=40> cm</size>";
        }
        if (isStartpersonalBest)
        {
            personalBestStartValue += Time.deltaTime * personalBestSpeed * rate;
            if (personalBestStartValue > BattleClass._ins.personalBest)
            {
                // Reaching the best plays the clip and shake only once, because the flag clears in
                // the same step.
                musicManager._ins.PlayClip(musicManager._ins.gameOver);
                CameraShake._ins.shake = 0.1f;
                isStartpersonalBest = false;
                personalBestStartValue = BattleClass._ins.personalBest;
            }
            personalBest.text = (int)personalBestStartValue + "<size=40> cm</size>";
            // The effect is switched on every frame while the counter runs and stays on
            // afterwards.
            newPersonalDistanceEffect.SetActive(true);
        }
        if (isStartTotalDistance)
        {
            totalDistanceStartValue += Time.deltaTime * totalDistanceSpeed * rate;
            if (totalDistanceStartValue > BattleClass._ins.totalDistance)
            {
                isStartTotalDistance = false;
                totalDistanceStartValue = BattleClass._ins.totalDistance;
            }
            totalDistance.text = (int)totalDistanceStartValue + "<size=40> cm</size>";
        }
        if (isStartNewObstacleComplete)
        {
            newObstacleCompleteStartValue += Time.deltaTime * newObstacleCompleteSpeed * rate;
            if (newObstacleCompleteStartValue > BattleClass._ins.totalCompleteProgress)
            {
                isStartNewObstacleComplete = false;
                newObstacleCompleteStartValue = BattleClass._ins.totalCompleteProgress;
            }
            newObstacleComplete.text = (int)newObstacleCompleteStartValue + "%";
            // The obstacle image drains as progress rises: 35% leaves a fillAmount of 0.65, and
            // 100% empties it, which triggers the one-shot effect.
            newObstacle.fillAmount = 1 - newObstacleCompleteStartValue / 100;
            if (newObstacle.fillAmount <= 0 && newobstacleEffectOpen)
            {
                newobstacleEffect.SetActive(true);
                musicManager._ins.PlayClip(musicManager._ins.gameOver);
                CameraShake._ins.shake = 0.1f;
                newobstacleEffectOpen = false;
            }
        }
    }

    /// <summary>
    /// Start values are not reset, so each counter continues from where it stopped toward the new
    /// targets. The best counter runs again only for a run that set the best.
    /// </summary>
    public void RestartAccount()
    {
        isStartcurrentDistance = true;
        isStartpersonalBestMeth();
        isStartTotalDistance = true;
        isStartNewObstacleComplete = true;
    }

    public void ShowUIInfo()
    {
        // Shows the obstacle number as the current custom's Level plus 6.
        CustomManager._instand.ReadCustomInfo(BattleClass._ins.curCustomID, resShowData);
        newObstacleNumber.text = (resShowData.Level + 6) + "";
    }

    public void GreatRoad(Transform goTransform, Vector3 pos)
    {
        CustomManager._instand.ReadCustomInfo(BattleClass._ins.curCustomID, resShowData);
        // The prefab name comes from BattleClass.res at index Level + 6 and is loaded from
        // Resources under RoadBlock/. The block is tilted −6.496° about z.
        GameObject roadBlock = Instantiate(Resources.Load("RoadBlock/" + BattleClass._ins.res[resShowData.Level + 6]), pos, Quaternion.Euler(0f, 0f, -6.496f)) as GameObject;
        Debug.Log(BattleClass._ins.curCustomID);
        roadBlock.transform.SetParent(goTransform);
        // Scale is set after parenting, so 0.248 is relative to goTransform.
        roadBlock.transform.localScale = new Vector3(0.248f, 0.248f, 0.248f);
        roadBlock.transform.localPosition = pos;
    }

    public void GreatEndRoad()
    {
        // Only reveals the object hidden in Start; nothing is spawned.
        jingqingqidai.SetActive(true);
    }

}
