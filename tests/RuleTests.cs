/*
 * Checks the game's rules through xUnit facts that start the running game and then either call its
 * singletons (_ins, _instand) directly or feed scripted input through Run. Each fact reads the
 * outcome back from PlayerPrefs, object tags and which scene objects are active. State carries
 * over through those singletons and PlayerPrefs. So every fact first starts the game again, or
 * wipes and seeds prefs and then starts it, before it acts.
 */
using UnityEngine;
using Xunit;
using static Game;

public class RuleTests
{
    /// <summary>
    /// The level key is written between the wipe and Host.Start, so startup sees only this one
    /// saved value.
    /// </summary>
    static void StartAtLevel(int level)
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("level", level);
        Host.Start();
    }

    [Fact]
    public void LevelPassesOnlyAtItsGoalAndMovesTheBlockWindowFromLevelTwenty()
    {
        Start();
        BattleClass battle = BattleClass._ins;
        // A 10 run does not pass level 1001: the level stays 1001 and the 10 is banked in
        // currentAmassDis. A following 20 run brings progress to 100, saves 1002, and clears both
        // the bank and resListI back to 0.
        battle.currentDistance = 10;
        battle.accountWay();
        Assert.Equal(1001, GameManager._ins.level);
        Assert.Equal(10, PlayerPrefs.GetFloat("currentAmassDis"));
        battle.currentDistance = 20;
        battle.accountWay();
        Assert.Equal(100, battle.totalCompleteProgress);
        Assert.Equal(1002, PlayerPrefs.GetInt("level"));
        Assert.Equal(0, PlayerPrefs.GetFloat("currentAmassDis"));
        Assert.Equal(0, PlayerPrefs.GetInt("resListI"));

        // Level 1020 is where the block window first moves: passing it with a 220 run lifts
        // resListI from 0 to 1.
        StartAtLevel(1020);
        BattleClass._ins.currentDistance = 220;
        BattleClass._ins.accountWay();
        Assert.Equal(1021, PlayerPrefs.GetInt("level"));
        Assert.Equal(1, PlayerPrefs.GetInt("resListI"));
    }

    [Fact]
    public void LastLevelStaysAndShowsTheEndNotice()
    {
        // 1074 is the last level. Banking 760 and going to the results shows the end notice, and
        // the level stays 1074 both in memory and in prefs.
        StartAtLevel(1074);
        BattleClass._ins.currentAmassDis = 760;
        ToResults();
        Assert.NotNull(Find("jingqingqidai"));
        Assert.Equal(1074, GameManager._ins.level);
        Assert.Equal(1074, PlayerPrefs.GetInt("level"));
    }

    [Fact]
    public void BestRisesOnlyWhenBeatenWhileTheTotalAddsEveryRun()
    {
        Start();
        BattleClass battle = BattleClass._ins;
        // Runs of 10 then 5 leave the best at 10, since 5 does not beat it, while the total adds
        // both: 10 + 5 = 15.
        battle.currentDistance = 10;
        battle.accountWay();
        battle.currentDistance = 5;
        battle.accountWay();
        Assert.Equal(10, PlayerPrefs.GetFloat("personalBest"));
        Assert.Equal(15, PlayerPrefs.GetFloat("totalDistance"));
    }

    [Fact]
    public void PoolHandsBackAReturnedBlockBeforeMakingANewOne()
    {
        Start();
        Transform parent = Find("roadBlockOne").transform;
        // A returned block is inactive. The next request hands back that same object, active again
        // and under the given parent, and with the pool now empty the third request makes a new
        // one.
        GameObject block = roadPool._ins.GetPool("Road9", parent);
        roadPool._ins.IntoPool(block);
        Assert.False(block.activeSelf);
        Assert.Same(block, roadPool._ins.GetPool("Road9", parent));
        Assert.True(block.activeSelf);
        Assert.Same(parent, block.transform.parent);
        Assert.NotSame(block, roadPool._ins.GetPool("Road9", parent));
    }

    [Fact]
    public void InvincibilityCountsDownOnlyWhileHeld()
    {
        Start();
        GameObject player = BattleClass._ins.player;
        // Unheld waits of 6 s and later 3 s leave the tag at rePlayer. Only held time counts down:
        // 2 s, then 1.1 s more, is what ends it.
        Run("hit", "wait 1.5", "click playVideo", "wait 6");
        Assert.Equal("rePlayer", player.tag);
        Run("down 0 -2", "wait 2", "up", "wait 3");
        Assert.Equal("rePlayer", player.tag);
        Assert.NotNull(Find("invinciblePanel"));
        Run("down 0 -2", "wait 1.1");
        Assert.Equal("Player", player.tag);
    }

    [Fact]
    public void LanguageWrapsFromTheLastToTheFirst()
    {
        PlayerPrefs.DeleteAll();
        // 2010 is the last language id, so one press of the language button wraps to 2001, shown
        // as English.
        PlayerPrefs.SetInt("languageId", 2010);
        Host.Start();
        Run("click setting", "click languageBtn");
        Assert.Equal(2001, PlayerPrefs.GetInt("languageId"));
        Assert.Equal("English", Find("languageText").GetComponent<UnityEngine.UI.Text>().text);
    }

    [Fact]
    public void OneMoreTryTakesTheRewardOnceAndAnEarlyCloseGoesToTheResults()
    {
        Start();
        Run("hit", "wait 1.5", "click playVideo", "wait 1.2");
        Assert.Null(Find("accountPanel"));
        Assert.True(Find("BgColor").GetComponent<Animator>().enabled);

        Start();
        // When the reward video closes early, the one more try is lost: the results panel shows,
        // the background animator stops and the player is hidden.
        RewardVideoAdmob._ins.closeEarly = true;
        Run("hit", "wait 1.5", "click playVideo", "wait 1.2");
        Assert.NotNull(Find("accountPanel"));
        Assert.False(Find("BgColor").GetComponent<Animator>().enabled);
        Assert.False(BattleClass._ins.player.activeSelf);
    }

    [Fact]
    public void ResultsVideoRewardsNothingWhenClosedEarly()
    {
        Start();
        Run("down 0 -2", "wait 3", "up");
        ToResults();
        RewardVideoAdmob._ins.closeEarly = true;
        Run("click AvPlayButton", "wait 1.2");
        // The banked distance stays at the 6 left by the held run, because an early close adds no
        // reward.
        Assert.Equal(6, PlayerPrefs.GetFloat("currentAmassDis"));
    }

    [Fact]
    public void OnlyTheFirstDeathOfABattleOffersOneMoreTry()
    {
        Start();
        // The first death shows the tip panel, and a second death in the same battle goes straight
        // to the results panel.
        BattleClass._ins.PlayAdTip();
        Assert.True(UIManager._ins.tipPanel.activeSelf);
        UIManager._ins.HideUI(UIManager._ins.tipPanel);
        BattleClass._ins.PlayAdTip();
        Assert.False(UIManager._ins.tipPanel.activeSelf);
        Assert.True(UIManager._ins.accountPanel.activeSelf);
    }

    [Fact]
    public void EveryLevelAndLanguageReadsInsideTheShippedData()
    {
        Start();
        int count = CustomManager._instand.resNameTotol.Count;
        float lastGoal = 0;
        // All 74 level ids must read inside the data: every block index they can reach must fall
        // within resNameTotol, and goals must rise strictly with a positive reward.
        for (int id = 1001; id <= 1074; id++)
        {
            CustomData data = new CustomData();
            CustomManager._instand.ReadCustomInfo(id, data);
            Assert.Equal(id - 1000, data.Level);
            Assert.InRange(data.RandomI, 0, data.RandomJ - 1);
            Assert.InRange(data.RandomJ, 1, 20);
            // resListI grows by one for each level passed from level 20 on.
            Assert.InRange(System.Math.Max(0, data.Level - 20) + data.RandomJ, 0, count - 1);
            Assert.InRange(data.Level + 6, 0, count - 1);
            Assert.True(data.NeedCompleteDis > lastGoal && data.Reward > 0);
            lastGoal = data.NeedCompleteDis;
        }
        // For each of the 10 language ids, the first three hints must name textures that load from
        // Resources, and Hint9 must not be empty.
        for (int id = 2001; id <= 2010; id++)
        {
            LanguageData language = new LanguageData();
            LanguageManager._instand.ReadCustomInfo(id, language);
            foreach (string hint in new[] { language.Hint1, language.Hint2, language.Hint3 })
            {
                Assert.NotNull(Resources.Load(hint, typeof(Texture)));
            }
            Assert.False(string.IsNullOrEmpty(language.Hint9));
        }
    }
}
