/*
 * Keeps progress state across the game: the current level from PlayerPrefs, the language id
 * cycling from 2001 to 2010, and level advancement, which BattleClass.isPassLevel triggers.
 * GameSaved and its ADConfig entries hold save metadata and per-ad-position settings keyed by
 * ADPositionName.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameManager : MonoBehaviour
{

    public static GameManager _ins;
    public GameSaved gameSaved = new GameSaved();
    public int level;
    private CustomData customData;
    public int languageId;
    private GameObject roadPool;

    void Awake()
    {
        _ins = this;
        // A first launch has no level key and starts at 1001.
        if (!PlayerPrefs.HasKey("level"))
        {
            level= PlayerPrefs.GetInt("level",1001);
        }
        else {
            level = PlayerPrefs.GetInt("level");
        }
    }
    void Start()
    {
        // 2001 is the fallback until a saved choice exists.
        languageId = 2001;
        if (PlayerPrefs.HasKey("languageId")) {
            languageId = PlayerPrefs.GetInt("languageId");
        }
        UIManager._ins.HideUI(UIManager._ins.battlePanel);
        UIManager._ins.HideUI(UIManager._ins.tipPanel);
    }

    void OnApplicationPause(bool pauseStatus)
    {
    }
  
    /// <summary>
    /// Steps to the next language, wraps 2010 back to 2001, and saves the choice at once.
    /// </summary>
    public void changeLanguage() {
        languageId++;
        if (languageId > 2010) {
            languageId = 2001;
        }
        PlayerPrefs.SetInt("languageId", languageId);
    }
    /// <summary>
    /// Below 1074, the level rises and is saved; at 1074 the level stays put and accountPanel
    /// builds the end road instead.
    /// </summary>
    public void passLevel()
    {
        if (level < 1074)
        {
            level++;
            PlayerPrefs.SetInt("level", level);
            Debug.Log("过关成功"+level);
        }
        else {
            accountPanel._ins.GreatEndRoad();
            PlayerPrefs.SetInt("level", level);
        }
    }
    /// <summary>
    /// Compares dotted versions part by part and logs when any part of the new version is larger.
    /// Each part is judged alone, so 1.0.5 against a saved 2.0.0 also logs because 5 &gt; 0. Both
    /// strings need at least three numeric parts, or the indexing or int.Parse throws.
    /// </summary>
    private void CheckVersion(string version)
    {
        if (!PlayerPrefs.HasKey(gameSaved.saveKey)) return;//判断是否存档.未来用
        string oldVersion = gameSaved.version;
        if (oldVersion == version) return;
        string[] oldVer = oldVersion.Split('.');
        string[] newVer = version.Split('.');
        if (int.Parse(newVer[0]) > int.Parse(oldVer[0]) ||
            int.Parse(newVer[1]) > int.Parse(oldVer[1]) ||
            int.Parse(newVer[2]) > int.Parse(oldVer[2]))
        {
            //主包升级了，需要报警提示
            Debug.Log("版本更新");
            return;
        }
    }
}
public class GameSaved
{
    public string saveKey = "GameSave";
    //主包版本号
    public string uid;
    public string version;
    //是否拉取报警
    public bool showAd;
    public bool showBanner;
    //服务器时间戳
    public long serveTime;
    //等级
    public int level;

    //广告平台报警key：报警级别
    public Dictionary<string, ADConfig> adConfigData = new Dictionary<string, ADConfig>
    {
        { ADPositionName.enterAccount, new ADConfig { isShow = true, SpaceTime = 3 } },
        { ADPositionName.accountVideo, new ADConfig { isShow = true, SpaceTime = 3 } },
    };
}
/// <summary>
/// Whether an ad position shows, and after how many visits.
/// </summary>
public class ADConfig
{
    public bool isShow;
    public int SpaceTime;
}
public class ADPositionName
{
    public const string enterAccount = "enterAccount";
    public const string accountVideo = "accountVideo";
}
