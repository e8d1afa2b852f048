/*
 * Each test builds the game scene afresh with PlayerPrefs cleared and then drives it through the
 * host's text commands: presses and drags at screen points, releases, waits in seconds, hits and
 * clicks or slider moves on named objects. Assertions read the scripts' static instances and look
 * objects up by name. Find returns only active objects, so a null or non-null result tells whether
 * a panel is currently showing. Several checks use ranges rather than exact values because elapsed
 * time is split into frames.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class JobTests
{
    [Fact]
    public void BattleStartsWithLevelLanguageTrackPlayerPanelsPoolAndMusic()
    {
        Start();
        // The start segment's block must be a clone of the first name in this list.
        List<string> res = CustomManager._instand.resNameTotol;
        Assert.Equal(1001, BattleClass._ins.curCustomID);
        Assert.Equal(res[0] + "(Clone)", Find("roadBlockStart").transform.GetChild(0).name);
        Assert.Equal(1, Find("roadBlockOne").transform.childCount);
        Assert.Equal(1, Find("roadBlockTwo").transform.childCount);
        Assert.Equal(20, Find("roadBlockTwo").transform.position.y);
        Assert.Equal(new Vector3(0, -2, 0), BattleClass._ins.player.transform.position);
        Assert.NotNull(Find("battlePanel"));
        Assert.NotNull(Find("battleSetPanel"));
        Assert.Equal("followtheline2001", Find("followtheline").GetComponent<MeshRenderer>().material.mainTexture.name);
        Assert.Equal("press2001", Find("press").GetComponent<MeshRenderer>().material.mainTexture.name);
        // Level 1001 draws from RandomI 0 to RandomJ 3.
        Assert.Equal(3, Find("roadPool").transform.childCount);
        AudioSource music = Find("musicBG").GetComponent<AudioSource>();
        Assert.True(music.isPlaying);
        Assert.Equal(0.3f, music.volume);
    }

    [Fact]
    public void HoldingScrollsAndCountsUntilRelease()
    {
        Start();
        // A press at 3,4, away from the player at 0,-2, must neither count distance nor move the
        // track.
        Run("down 3 4", "wait 0.5", "up");
        Assert.Equal(0, BattleClass._ins.currentDistance);
        Assert.Equal(0, Find("roadBlockStart").transform.position.y);

        // Pressing on the player and dragging to x 1 for a second must scroll the track down about
        // 3 units and hide the settings panel and the banner while the press lasts.
        Run("down 0 -2", "move 1 -1", "wait 1");
        Assert.InRange(BattleClass._ins.currentDistance, 1, 2);
        Assert.InRange(Find("roadBlockStart").transform.position.y, -3.1f, -2.9f);
        Assert.Null(Find("battleSetPanel"));
        Assert.False(BannerAdmob._ins.isShowing);
        Assert.InRange(BattleClass._ins.player.transform.position.x, 0.99f, 1.01f);

        Run("up");
        // Values are read right after release so that the extra second below must leave them
        // exactly equal.
        float distance = BattleClass._ins.currentDistance;
        float track = Find("roadBlockStart").transform.position.y;
        Run("wait 1");
        Assert.Equal(distance, BattleClass._ins.currentDistance);
        Assert.Equal(track, Find("roadBlockStart").transform.position.y);
        Assert.NotNull(Find("battleSetPanel"));
        Assert.True(BannerAdmob._ins.isShowing);
    }

    [Fact]
    public void SegmentBelowTheScreenReturnsItsBlockAndGetsANewOneAtTheTop()
    {
        Start();
        Transform segment = Find("roadBlockStart").transform;
        GameObject startBlock = segment.GetChild(0).gameObject;
        // About 3.4 s of holding carries the start segment below the screen, after which it must
        // sit again near y 20, the height the second segment started at.
        Run("down 0 -2", "wait 3.4");
        Assert.False(startBlock.activeSelf);
        Assert.Same(Find("roadPool").transform, startBlock.transform.parent);
        Assert.InRange(segment.position.y, 19.5f, 20);
        // Level 1001 spawns res[1] to res[3].
        Assert.Contains(segment.GetChild(0).name, new[] { "Road1(Clone)", "Road2(Clone)", "Road3(Clone)" });
    }

    [Fact]
    public void HitPlaysTheDeathThenOffersOneMoreTry()
    {
        Start();
        GameObject player = BattleClass._ins.player;
        Run("hit");
        // The player's fourth child turns on at the hit; the player stays shown for 1.4 s and is
        // hidden, with the retry panel shown, by 1.5 s.
        Assert.True(player.transform.GetChild(3).gameObject.activeSelf);
        Assert.True(CameraShake._ins.shake > 0);
        Assert.Equal("rePlayer", player.tag);
        Assert.False(player.GetComponent<PlayerClass>().enabled);

        Run("wait 1.4");
        Assert.True(player.activeSelf);
        Assert.Null(Find("tipPanel"));
        Run("wait 0.1");
        Assert.False(player.activeSelf);
        Assert.NotNull(Find("tipPanel"));
        Assert.Null(Find("accountPanel"));
    }

    [Fact]
    public void VideoRevivesWithAFlashThenACountdownWhileHeld()
    {
        Start();
        GameObject player = BattleClass._ins.player;
        Run("hit", "wait 1.5", "click playVideo");
        Assert.False(player.activeSelf);
        Run("wait 1");
        Assert.True(player.activeSelf);
        Assert.True(player.GetComponent<PlayerClass>().enabled);
        Assert.Null(Find("tipPanel"));
        Assert.NotNull(Find("invincible"));

        // The flash object is gone within 2.25 s of the click and the hold panel replaces it; the
        // tag stays rePlayer until between 2.9 and 3.1 s of holding.
        Run("wait 1.25");
        Assert.Null(Find("invincible"));
        Assert.NotNull(Find("invinciblePanel"));
        Run("wait 1", "down 0 -2", "wait 2.9");
        Assert.Equal("rePlayer", player.tag);
        Run("wait 0.2");
        Assert.Equal("Player", player.tag);
        Assert.Null(Find("invinciblePanel"));
    }

    [Fact]
    public void ReplaySkipsToTheResults()
    {
        Start();
        Run("hit", "wait 1.5", "click replay");
        Assert.Null(Find("tipPanel"));
        Assert.NotNull(Find("accountPanel"));
        Assert.NotNull(Find("accountPanelGo"));
    }

    [Fact]
    public void ResultsCountUpAndPassTheLevelAtItsGoal()
    {
        Start();
        // Presetting the stored total to 25 means the 6 cm run below brings it to 31, just past
        // the goal.
        BattleClass._ins.currentAmassDis = 25;
        Run("down 0 -2", "wait 3", "up");
        ToResults();
        Run("wait 5");
        Assert.Equal("6<size=40> cm</size>", Find("latestDistanceText").GetComponent<Text>().text);
        Assert.Equal("6<size=40> cm</size>", Find("totalDistance").GetComponent<Text>().text);
        Assert.Equal("6<size=40> cm</size>", Find("personalBest").GetComponent<Text>().text);
        // 31 of the goal of 30.
        Assert.Equal("103%", Find("newObstacleComplete").GetComponent<Text>().text);
        Assert.Equal(1002, GameManager._ins.level);
        Assert.Equal(1002, PlayerPrefs.GetInt("level"));
        Assert.Equal(0, PlayerPrefs.GetFloat("currentAmassDis"));
    }

    [Fact]
    public void ResultsVideoAddsTheRewardAndRunsTheCountersAgain()
    {
        Start();
        PlayerPrefs.SetFloat("personalBest", 10);
        Run("down 0 -2", "wait 3", "up");
        ToResults();
        Run("wait 3", "click AvPlayButton");
        Assert.Null(Find("AvPlayButton"));
        // 6 is this run's distance, saved before the reward, which must land within the next 1.1
        // s.
        Assert.Equal(6, PlayerPrefs.GetFloat("currentAmassDis"));
        Run("wait 1.1");
        // Level 1001 rewards 6.
        Assert.Equal(12, PlayerPrefs.GetFloat("currentAmassDis"));
        Assert.True(accountPanel._ins.isStartNewObstacleComplete);
        Run("wait 3");
        // 12 of the goal of 30 gives 40%.
        Assert.Equal("40%", Find("newObstacleComplete").GetComponent<Text>().text);
        // The run was not a new best, so the best is not counted again.
        Assert.Equal("10<size=40> cm</size>", Find("personalBest").GetComponent<Text>().text);
        Assert.Null(Find("newPersonalDistanceEffect"));
    }

    [Fact]
    public void TryAgainReloadsTheSceneAtTheSavedLevel()
    {
        Start();
        BattleClass first = BattleClass._ins;
        // A preset total of 30 reaches the goal with no run at all, so the level advances to 1002
        // before the reload.
        first.currentAmassDis = 30;
        ToResults();
        Run("click tryAgain", "wait 0.1");
        // The stub's implicit bool is false for components the scene reload marked destroyed, so
        // the old battle script must be gone.
        Assert.False(first);
        Assert.Equal(1002, BattleClass._ins.curCustomID);
        Assert.NotNull(Find("battleSetPanel"));
        Assert.Null(Find("accountPanel"));
    }

    [Fact]
    public void SettingsChangeVolumeLiveSaveItOnCloseAndCycleTheLanguage()
    {
        Start();
        // The slider changes both audio sources at once but must write PlayerPrefs only when the
        // panel closes.
        Run("click setting", "slide musicSlider 0.8");
        Assert.Equal(0.8f, Find("musicBG").GetComponent<AudioSource>().volume);
        Assert.Equal(0.8f, Find("musicManager").GetComponent<AudioSource>().volume);
        Assert.False(PlayerPrefs.HasKey("musicSlider"));

        Run("click languageBtn");
        Assert.Equal("简体中文", Find("languageText").GetComponent<Text>().text);
        Assert.Equal("followtheline2002", Find("followtheline").GetComponent<MeshRenderer>().material.mainTexture.name);
        Run("click closeBtn");
        Assert.Null(Find("canvasSetPanel"));
        Assert.Equal(0.8f, PlayerPrefs.GetFloat("musicSlider"));

        // Host.Start without Game.Start keeps PlayerPrefs, so the rebuilt scene must read back the
        // saved volume and language.
        Host.Start();
        Run("click setting");
        Assert.Equal(0.8f, Find("musicSlider").GetComponent<Slider>().value);
        Assert.Equal("简体中文", Find("languageText").GetComponent<Text>().text);
        Assert.Equal(0.8f, Find("musicBG").GetComponent<AudioSource>().volume);
    }

    [Fact]
    public void TipShowsFadesThenClears()
    {
        Start();
        Text tip = TipTextManager.Instance.tipText;
        TipTextManager.Instance.ShowTip("hello");
        Run("wait 1");
        Assert.Equal("hello", tip.text);
        // After 1 s the tip is mid-fade; by 3.5 s the text is emptied and alpha is back at 1 for
        // the next tip.
        Assert.InRange(tip.color.a, 0.1f, 0.9f);
        Run("wait 2.5");
        Assert.Equal("", tip.text);
        Assert.Equal(1, tip.color.a);
    }

    [Fact]
    public void DistanceLabelMovesUpAndDown()
    {
        Start();
        Transform label = Find("currentDistance").transform;
        battlePanel._ins.currentDistancePosUP();
        // Both calls set fixed heights, so calling down after up must return the label exactly to
        // 700.
        Assert.Equal(866, label.localPosition.y);
        battlePanel._ins.currentDistancePosDown();
        Assert.Equal(700, label.localPosition.y);
    }

    [Fact]
    public void CameraShakeEndsAtRest()
    {
        Start();
        Transform camera = Find("Main Camera").transform;
        CameraShake._ins.shake = 0.1f;
        Run("wait 0.05");
        // Rest is (0,0,-10); a shake of 0.1 must move the camera within 0.05 s and end within 0.15
        // s, snapping back exactly and zeroing shake.
        Assert.NotEqual(new Vector3(0, 0, -10), camera.position);
        Run("wait 0.1");
        Assert.Equal(new Vector3(0, 0, -10), camera.position);
        Assert.Equal(0, CameraShake._ins.shake);
    }
}
