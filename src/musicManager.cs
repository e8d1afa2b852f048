/*
 * Holds a set of sound-effect clips and plays whichever clip is passed to PlayClip on one shared
 * AudioSource. Other code reaches it through the static _ins set in Awake.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class musicManager : MonoBehaviour {

    public AudioClip gameOver;

    public AudioClip pageAcross;
    public AudioClip drum;
    public AudioClip result;
    public AudioClip adwardedAdsAppear;
    public AudioClip unlock;
    public AudioClip start;
    public AudioSource audioSource;

    public Slider musicSlider;



    public static musicManager _ins;

    bool firstInit = true;


     void Awake()
    {
        _ins = this;
    }

	// Use this for initialization
	void Start () {
        if (firstInit)
        {
            // The volume comes from the musicSlider key, or 0.3 if none is saved.
            audioSource.volume = PlayerPrefs.GetFloat("musicSlider", 0.3f);

            firstInit = false;
        }
        else
        {
            audioSource.volume = PlayerPrefs.GetFloat("musicSlider");
        }
    }

    public void PlayClip(AudioClip audioclip)
    {
        // Replacing the clip interrupts any clip still playing on this source.
        audioSource.clip = audioclip;
        audioSource.Play();
    }

    // Update is called once per frame
    void Update () {
		
	}
}
