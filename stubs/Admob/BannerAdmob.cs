// Stand-in for the AdMob banner (not the ad service): it only keeps whether the banner shows.
using UnityEngine;

public class BannerAdmob : MonoBehaviour
{
    public static BannerAdmob _ins;
    public bool isShowing;

    void Awake()
    {
        _ins = this;
    }

    public void RequestBanner()
    {
        isShowing = true;
    }

    public void HiddenBanner()
    {
        isShowing = false;
    }

    public void ShowBanner()
    {
        isShowing = true;
    }
}
