/*
 * Enums for the battle state and the results a rewarded-video ad callback reports.
 */
using UnityEngine;

// 游戏游戏状态
public enum GameState
{
	GameBattle = 0,
	GameOver = 1,
	GamePause = 2,
}
public enum RewardVideoCallBackType
{ 
    interstitial = 0,
    FailedToLoad = 1,
    Rewarded = 2,
    Closed = 3,
}
