/*
 * Runs one battle: Start reads the current level's CustomData, lays out three road segments from
 * pooled prefabs named in res, spawns the player and localizes the hint meshes. While PlayerClass
 * holds the input, timeKeeping and invincibleKeep are set, and these drive the distance counter
 * and the post-revival invincibility countdown in Update. A death runs DeadPlayer, then DelayTime,
 * then PlayAdTip. The result screens call accountWay or ShowReward, which add distance to the
 * PlayerPrefs totals and run isPassLevel. RoadMoveClass calls GreateBlock whenever a segment
 * scrolls off, so randomI, randomJ and resListI decide every later obstacle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BattleClass : MonoBehaviour
{
    private int curLevel;
    public int curCustomID;
    public float currentDistance;
    /// <summary>
    /// Seconds since the last distance tick; reset to 0 on each tick.
    /// </summary>
    private float timer;
    private int AdvertisementCount;
    public GameObject invincible;
    public GameObject invinciblePanel;
    /// <summary>
    /// Never assigned in this class, so it stays 0 and Update's countdown ends once invincibleCD
    /// drops below zero.
    /// </summary>
    private float invincibleTimer;
    /// <summary>
    /// Seconds per distance unit: currentDistance rises by 1 each time timer passes this value.
    /// </summary>
    private float cd = 0.5f;
    public bool invincibleKeep;
    /// <summary>
    /// Counts down from 3 only while invincibleKeep and invincibleStarting are both true;
    /// countdownPanel draws it as invincibleCD/3 of a ring.
    /// </summary>
    public float invincibleCD = 3;
    public bool invincibleStarting;
    /// <summary>
    /// Set in Awake; PlayerClass, RoadMoveClass and countdownPanel reach the battle through it, so
    /// the last BattleClass to wake is the one they use.
    /// </summary>
    public static BattleClass _ins;
    private Transform playerTransform;
    private Transform sceneBg;
    private GameObject roadBlockStart;
    private GameObject roadBlockOne;
    private GameObject roadBlockTwo;
    public GameObject player;
    GameState gameState;
    public int hp=1;
    public bool timeKeeping;
    private Vector3 playerBirthpos=new Vector3(0, -2f, 0);
    public float totalDistance;
    public float personalBest;
    public float currentAmassDis;
    public int newObstacleNumber;
    public int newObstacleComplete;
    public int levelRoad;
    public float currentNeedCompleteDis;
    public float currCompleteProgress;
    public float totalCompleteProgress;
    /// <summary>
    /// randomI and randomJ bound the random obstacle choice; resListI, loaded from PlayerPrefs,
    /// shifts which res entries those choices map to.
    /// </summary>
    private int randomI;
    private int randomJ;
    private int resListI;
    /// <summary>
    /// Prefab names handed to roadPool: index 0 is the start segment, and higher indices are
    /// obstacle sets.
    /// </summary>
    public List<string> res;
    private CustomData customData;
    private LanguageData languageData;
    private GameObject followtheline;
    private GameObject avoidtheedges;
    private GameObject press;
    void Awake()
    {
        // Assigned in Awake so that other scripts' Start and Update calls can already use it.
        _ins = this;
        roadBlockStart = GameObject.Find("roadBlockStart");
        roadBlockOne = GameObject.Find("roadBlockOne");
        roadBlockTwo = GameObject.Find("roadBlockTwo");
    }
    void Start()
    {
        BannerAdmob._ins.RequestBanner();
        PlayerPrefs.SetInt("HandleOnAdClosed", 0);
        res = CustomManager._instand.resNameTotol;
        musicManager._ins.PlayClip(musicManager._ins.start);
        customData = new CustomData();
        // Fills customData for GameManager's current level; every value read below depends on it,
        // so it must run before the road layout.
        CustomManager._instand.ReadCustomInfo(GameManager._ins.level, customData);
        curLevel = customData.Level;
        curCustomID = customData.Id;
        randomI = customData.RandomI;
        randomJ = customData.RandomJ;
        // resListI persists across battles and is raised by isPassLevel.
        resListI = PlayerPrefs.GetInt("resListI");
        currentNeedCompleteDis = customData.NeedCompleteDis;
        // Accumulated distance carries over between runs until the level is passed.
        currentAmassDis = PlayerPrefs.GetFloat("currentAmassDis");
        currentDistance = 0;
        AdvertisementCount = 1;
        UIManager._ins.ShowUI(UIManager._ins.battleSetPanel);
        UIManager._ins.ShowUI(UIManager._ins.battlePanel);
            // The start segment always uses res[0].
            GameObject roadBlockStartChild = roadPool._ins.GetPool(res[0], roadBlockStart.transform);//生成开始模块
        roadBlockStartChild.transform.localPosition = Vector3.zero;
        // Integer Random.Range excludes its max, so this picks res[randomI+1] through
        // res[randomJ]. For example, randomI 0 and randomJ 5 give res[1]..res[5], the same span
        // GreateBlock reaches when resListI is 0.
        GameObject roadBlockOneChild = roadPool._ins.GetPool(res[Random.Range(randomI+1,randomJ+1)], roadBlockOne.transform);
        roadBlockOneChild.transform.localPosition = Vector3.zero;
        // The third segment goes through GreateBlock, which also moves roadBlockTwo to the spawn
        // height.
        GreateBlock(roadBlockTwo.transform);
        //配置数据
        GreatPlayer(playerTransform,playerBirthpos);
        // Child 3 is the object PlayerDeathEffect switches on, so it starts hidden.
        player.transform.GetChild(3).gameObject.SetActive(false);
        // These three lookups must come before initLanguage, which sets their textures.
        followtheline = GameObject.Find("followtheline");//规则提示
        avoidtheedges = GameObject.Find("avoidtheedges");
        press = GameObject.Find("press");
        initLanguage();
    }
    void Update()
    {
      
        // Distance only grows while the player is dragged. At 60 fps, timer passes 0.5 after about
        // 31 frames; the leftover fraction is dropped when timer resets, so one unit takes
        // slightly over half a second.
        if (timeKeeping)
        {
            timer += Time.deltaTime;
            if (cd < timer)
            {
                currentDistance += 1;
                timer = 0;
            }
        }
        // The countdown needs the input to be held and InvincibleWay to have finished, so
        // releasing the player pauses it.
        if (invincibleKeep)
        {
            if (invincibleStarting)
            {
                invincibleCD -= Time.deltaTime;
                // On expiry the tag returns to Player, which lets PlayerClass.OnTriggerEnter kill
                // again, and the countdown is rearmed to 3.
                if (invincibleCD < invincibleTimer)
                {
                    player.gameObject.tag = "Player";
                    invincible.SetActive(false);
                    invincibleCD = 3;
                    invincibleStarting = false;
                    invinciblePanel.SetActive(false);
                }

            }
        }
    }
    /// <summary>
    /// Destroy takes effect at the end of the frame, so childCount and child indices stay stable
    /// during this loop.
    /// </summary>
    public void DestroyChild(Transform transform)//清空子物体
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            Destroy(transform.GetChild(i).gameObject);
        }
    }
    /// <summary>
    /// Loads LanguageData for GameManager.languageId and textures each hint mesh from the Resources
    /// paths Hint1 to Hint3; a path that loads nothing leaves a null texture.
    /// </summary>
    public void initLanguage() {
        languageData = new LanguageData();
        LanguageManager._instand.ReadCustomInfo(GameManager._ins.languageId, languageData);
        followtheline.GetComponent<MeshRenderer>().material.mainTexture = Resources.Load(languageData.Hint1, typeof(Texture)) as Texture;
        avoidtheedges.GetComponent<MeshRenderer>().material.mainTexture = Resources.Load(languageData.Hint2) as Texture;
        press.GetComponent<MeshRenderer>().material.mainTexture = Resources.Load(languageData.Hint3) as Texture;
    }

    public void PlayerInfo()
    {
    }
    /// <summary>
    /// Spawns the player prefab from Resources at playerBirthpos, rotated -90 degrees about x, and
    /// keeps it in player for the rest of the battle.
    /// </summary>
    public void GreatPlayer(Transform playerTransform,Vector3 pos)//生成玩家
    {
        player = Instantiate(Resources.Load("Character/player"), playerBirthpos, Quaternion.Euler(-90, 0, 0)) as GameObject;
        player.transform.SetParent(playerTransform);//设置父物体
        player.name = "player";
    }
    /// <summary>
    /// Restores the player after a death: child 0 goes back on, children 1 to 3 go off, and
    /// PlayerClass is re-enabled with no drag in progress. The tag stays rePlayer, so obstacles
    /// cannot kill until the countdown started through InvincibleWay runs out.
    /// </summary>
    public void rebirthPlayer()//复活玩家
    {

        player.gameObject.transform.GetChild(0).gameObject.SetActive(true);
        player.gameObject.transform.GetChild(1).gameObject.SetActive(false);
        player.gameObject.transform.GetChild(2).gameObject.SetActive(false);
        player.gameObject.transform.GetChild(3).gameObject.SetActive(false);
        player.gameObject.SetActive(true);
        player.gameObject.GetComponent<PlayerClass>().enabled = true;
        player.gameObject.GetComponent<PlayerClass>().isMouseDown = false;
        _ins.invincibleKeep = false;
        StartCoroutine(InvincibleWay());
    }

    /// <summary>
    /// Plays the death effects and tags the player rePlayer, so further triggers are ignored and a
    /// press on the player counts as a restart; after 1.5 s, DelayTime hides the player.
    /// </summary>
    public void DeadPlayer()
    {
        PlayerClass._ins.PlayerDeathEffect();
        player.gameObject.tag = "rePlayer";
        StartCoroutine(DelayTime(1.5f));
    }
    /// <summary>
    /// Shows invincible for 1.25 s, then swaps to invinciblePanel and sets invincibleStarting,
    /// after which Update's countdown may run.
    /// </summary>
    IEnumerator  InvincibleWay()
    {
        invincible.SetActive(true);
        yield return new WaitForSeconds(1.25f);
        invincible.SetActive(false);
        invinciblePanel.SetActive(true);
        UIManager._ins.ShowUI(UIManager._ins.battleSetPanel);
        _ins.invincibleStarting = true;
    }
    /// <summary>
    /// Spawns one obstacle set under pos and moves pos to (0, 20, 0.5), the spot RoadMoveClass also
    /// resets to. The roll yields randomI..randomJ-1, and case k loads res[resListI + k + 1]. For
    /// example, randomI 2, randomJ 4 and resListI 1 pick case 2 or 3, loading res[4] or res[5].
    /// Rolls outside 0 to 19 reach default and spawn nothing.
    /// </summary>
    public void GreateBlock(Transform pos)//生成障碍物
    {
        switch (Random.Range(randomI, randomJ))//此处确定障碍物随机生成
        {
            
            case 0:
                GameObject child0 = roadPool._ins.GetPool(res[resListI+1], pos);
                child0.transform.localPosition = new Vector3(0, 0, 0);
                child0.transform.parent.localPosition = new Vector3(0, 20, 0.5f);
                break;
            case 1:
                GameObject child1 = roadPool._ins.GetPool(res[resListI+2], pos);
                child1.transform.localPosition = new Vector3(0, 0, 0);
                child1.transform.parent.localPosition = new Vector3(0, 20, 0.5f);
                break;
            case 2:
                GameObject child2 = roadPool._ins.GetPool(res[resListI+3], pos);
                child2.transform.localPosition = new Vector3(0, 0, 0);
                child2.transform.parent.localPosition = new Vector3(0, 20, 0.5f);
                break;
            case 3:
                GameObject child3 = roadPool._ins.GetPool(res[resListI+4], pos);
                child3.transform.localPosition = new Vector3(0, 0, 0);
                child3.transform.parent.localPosition = new Vector3(0, 20, 0.5f);
                break;
            case 4:
                GameObject child4 = roadPool._ins.GetPool(res[resListI+5], pos);
                child4.transform.localPosition = new Vector3(0, 0, 0);
                child4.transform.parent.localPosition = new Vector3(0, 20, 0.5f);
                break;
            case 5:
                GameObject child5 = roadPool._ins.GetPool(res[resListI+6], pos);
                child5.transform.localPosition = new Vector3(0, 0, 0);
                child5.transform.parent.localPosition = new Vector3(0, 20, 0.5f);
                break;
            case 6:
                GameObject child6 = roadPool._ins.GetPool(res[resListI+7], pos);
                child6.transform.localPosition = new Vector3(0, 0, 0);
                child6.transform.parent.localPosition = new Vector3(0, 20, 0.5f);
                break;
            case 7:
                GameObject child7 = roadPool._ins.GetPool(res[resListI+8], pos);
                child7.transform.localPosition = new Vector3(0, 0, 0);
                child7.transform.parent.localPosition = new Vector3(0, 20, 0.5f);
                break;
            case 8:
                GameObject child8 = roadPool._ins.GetPool(res[resListI+9], pos);
                child8.transform.localPosition = new Vector3(0, 0, 0);
                child8.transform.parent.localPosition = new Vector3(0, 20, 0.5f);
                break;
            case 9:
                GameObject child9 = roadPool._ins.GetPool(res[resListI+10], pos);
                child9.transform.localPosition = new Vector3(0, 0, 0);
                child9.transform.parent.localPosition = new Vector3(0, 20, 0.5f);
                break;
            case 10:
                GameObject child10 = roadPool._ins.GetPool(res[resListI+11], pos);
                child10.transform.localPosition = new Vector3(0, 0, 0);
                child10.transform.parent.localPosition = new Vector3(0, 20, 0.5f);
                break;
            case 11:
                GameObject child11 = roadPool._ins.GetPool(res[resListI+12], pos);
                child11.transform.localPosition = new Vector3(0, 0, 0);
                child11.transform.parent.localPosition = new Vector3(0, 20, 0.5f);
                break;
            case 12:
                GameObject child12 = roadPool._ins.GetPool(res[resListI+13], pos);
                child12.transform.localPosition = new Vector3(0, 0, 0);
                child12.transform.parent.localPosition = new Vector3(0, 20, 0.5f);
                break;
            case 13:
                GameObject child13 = roadPool._ins.GetPool(res[resListI+14], pos);
                child13.transform.localPosition = new Vector3(0, 0, 0);
                child13.transform.parent.localPosition = new Vector3(0, 20, 0.5f);
                break;
            case 14:
                GameObject child14 = roadPool._ins.GetPool(res[resListI+15], pos);
                child14.transform.localPosition = new Vector3(0, 0, 0);
                child14.transform.parent.localPosition = new Vector3(0, 20, 0.5f);
                break;
            case 15:
                GameObject child15 = roadPool._ins.GetPool(res[resListI+16], pos);
                child15.transform.localPosition = new Vector3(0, 0, 0);
                child15.transform.parent.localPosition = new Vector3(0, 20, 0.5f);
                break;
            case 16:
                GameObject child16 = roadPool._ins.GetPool(res[resListI+17], pos);
                child16.transform.localPosition = new Vector3(0, 0, 0);
                child16.transform.parent.localPosition = new Vector3(0, 20, 0.5f);
                break;
            case 17:
                GameObject child17 = roadPool._ins.GetPool(res[resListI+18], pos);
                child17.transform.localPosition = new Vector3(0, 0, 0);
                child17.transform.parent.localPosition = new Vector3(0, 20, 0.5f);
                break;
            case 18:
                GameObject child18 = roadPool._ins.GetPool(res[resListI+19], pos);
                child18.transform.localPosition = new Vector3(0, 0, 0);
                child18.transform.parent.localPosition = new Vector3(0, 20, 0.5f);
                break;
            case 19:
                GameObject child19 = roadPool._ins.GetPool(res[resListI+20], pos);
                child19.transform.localPosition = new Vector3(0, 0, 0);
                child19.transform.parent.localPosition = new Vector3(0, 20, 0.5f);
                break;
            default:
                break;
        }
        
    }

    /// <summary>
    /// Deactivates go three seconds after the coroutine starts.
    /// </summary>
    IEnumerator DestroyRoad(GameObject go)
    {
        yield return new WaitForSeconds(3);
        go.SetActive(false);
    }
    /// <summary>
    /// At most one ad prompt per battle, since AdvertisementCount starts at 1, and only if an
    /// interstitial is already loaded; otherwise go straight to the results panels.
    /// </summary>
    public void PlayAdTip()//显示tip广告
    {
        if (AdvertisementCount > 0 && InterstitialAdmob._ins.interstitial.IsLoaded())
        {
            UIManager._ins.ShowUI(UIManager._ins.tipPanel);
            AdvertisementCount--;
        }
        else
        {
            UIManager._ins.ShowUI(UIManager._ins.accountPanel);
            UIManager._ins.ShowUI(UIManager._ins.accountPanelGo);// 显示下一个界面
        }
      
    }
    /// <summary>
    /// Settles a finished run: adds currentDistance to the saved lifetime total, replaces the saved
    /// best when it is beaten, and adds the distance to the level's accumulated distance. Progress
    /// is a percentage; for example, 30 accumulated of 120 needed gives 25. A NeedCompleteDis of 0
    /// makes the float division infinite or NaN.
    /// </summary>
    public void accountWay()//数据结算
    {
        totalDistance = PlayerPrefs.GetFloat("totalDistance");
        totalDistance += currentDistance;
        PlayerPrefs.SetFloat("totalDistance",totalDistance);
        personalBest = PlayerPrefs.GetFloat("personalBest");
        if (currentDistance > personalBest)
        {
            personalBest = currentDistance;
            PlayerPrefs.SetFloat("personalBest", personalBest);
        }

        currentAmassDis += currentDistance;
        PlayerPrefs.SetFloat("currentAmassDis",currentAmassDis);//提升关卡完成率
        totalCompleteProgress = currentAmassDis / currentNeedCompleteDis*100 ;
        isPassLevel();
    }
    /// <summary>
    /// Recomputes progress from the current accumulated distance without adding this run's
    /// distance, then checks for a level pass.
    /// </summary>
    public void ShowReward()//显示当关数据
    {
        totalDistance = PlayerPrefs.GetFloat("totalDistance");
        totalCompleteProgress = currentAmassDis / currentNeedCompleteDis*100;
        isPassLevel();
    }
    /// <summary>
    /// Adds the level's Reward to the saved accumulated distance, reading PlayerPrefs first so the
    /// field and the saved value agree.
    /// </summary>
    public void reWardData()
    {
        currentAmassDis = PlayerPrefs.GetFloat("currentAmassDis");
        currentAmassDis += customData.Reward;
        PlayerPrefs.SetFloat("currentAmassDis", currentAmassDis);
    }
    /// <summary>
    /// On reaching the needed distance, this advances GameManager's level and zeroes the saved
    /// accumulated distance. From level 20 onward, resListI also rises by one per pass, shifting
    /// every later GreateBlock pick one entry further along res; below 20 the saved value is
    /// rewritten unchanged.
    /// </summary>
    public void isPassLevel() {//判断是否通关
        if (currentAmassDis >= currentNeedCompleteDis)
        {
            GameManager._ins.passLevel();
            //判断是否大于20关
            if (curLevel < 20)
            {
                PlayerPrefs.SetInt("resListI", resListI);
            }
            else
            {
                resListI++;
                PlayerPrefs.SetInt("resListI", resListI);
            }
            PlayerPrefs.SetFloat("currentAmassDis", 0);
        }
    }
    /// <summary>
    /// Waits for the death effects before hiding the player and choosing between the ad prompt and
    /// the results.
    /// </summary>
    IEnumerator DelayTime(float timer)
    {
        yield return new WaitForSeconds(timer);
        player.gameObject.SetActive(false);
        _ins.PlayAdTip();
    }
}
