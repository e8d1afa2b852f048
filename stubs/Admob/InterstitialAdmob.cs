// Stand-in for the AdMob interstitial (not the ad service): an ad counts as loaded once it is
// requested, at wake and again after each show; nothing is shown.
using UnityEngine;
using UnityEngine.UI;

public class InterstitialAdmob : MonoBehaviour
{
    public static InterstitialAdmob _ins;
    public InterstitialAd interstitial = new InterstitialAd();

    void Awake()
    {
        _ins = this;
        interstitial.loaded = true;
    }

    // The button shows while an ad is loaded.
    public void ShowButtonInterstitial(Button button)
    {
        button.gameObject.SetActive(interstitial.IsLoaded());
    }

    // Shown, and the next ad is requested at once, so one stays loaded.
    public void Showinterstitial(string s)
    {
        Debug.Log("interstitial shown");
    }
}

public class InterstitialAd
{
    internal bool loaded;

    public bool IsLoaded()
    {
        return loaded;
    }
}
