/*
 * Loops one of the first three background clips, chosen at random, at the volume saved under
 * musicSlider.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class musicBG : MonoBehaviour {

    public static musicBG _ins;

    public AudioSource audioSource;

    public AudioClip[] bgMusic;

    public Slider musicSlider;

    bool firstInit = true;


     void Awake()
    {
        _ins = this;
    }


    // Use this for initialization
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
        if (firstInit)
        {
            audioSource.volume = PlayerPrefs.GetFloat("musicSlider", 0.3f);

            firstInit = false;
        }
        else
        {
            audioSource.volume = PlayerPrefs.GetFloat("musicSlider");
        }
        // Random.Range with int arguments excludes the upper bound, which gives index 0, 1 or 2,
        // so bgMusic needs at least three clips.
        audioSource.clip = bgMusic[Random.Range(0 , 3)];
        audioSource.Play();
        audioSource.loop = true;
    }
}
