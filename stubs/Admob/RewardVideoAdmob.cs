// Stand-in for the AdMob rewarded video (not the ad service): a short video that reports, on later
// frames and never inside the call, Rewarded then Closed.
using System;
using System.Collections;
using UnityEngine;

public class RewardVideoAdmob : MonoBehaviour
{
    public static RewardVideoAdmob _ins;
    // A test sets this to have the viewer close the video before its end: Closed only.
    public bool closeEarly;

    void Awake()
    {
        _ins = this;
    }

    public void ShowRewardAD(Action<RewardVideoCallBackType> callback)
    {
        StartCoroutine(PlayVideo(callback));
    }

    IEnumerator PlayVideo(Action<RewardVideoCallBackType> callback)
    {
        yield return new WaitForSeconds(1);
        if (!closeEarly)
        {
            callback(RewardVideoCallBackType.Rewarded);
        }
        yield return null;
        callback(RewardVideoCallBackType.Closed);
    }
}
