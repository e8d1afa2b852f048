/*
 * Settings panel for music volume and language. Start finds its controls by name, hooks up the
 * close and language buttons and loads the saved volume. Update copies the slider value to both
 * music sources every frame, so changes are heard at once. The volume is written to PlayerPrefs
 * only when the panel closes. The language button cycles the game language and refreshes both this
 * label and the BattleClass texts.
 */
using UnityEngine;
using UnityEngine.UI;

public class canvasSetPanel : MonoBehaviour
{
    public static canvasSetPanel _ins;

    Button closeBtn;
    private Button languageBtn;
    private Slider musicSlider;
    private LanguageData languageData;
    private Text languageText;

    private bool firstInit = true;

    void Start()
    {
        musicSlider = GameObject.Find("musicSlider").GetComponent<Slider>();
        languageBtn = GameObject.Find("languageBtn").GetComponent<Button>();
        languageText = GameObject.Find("languageText").GetComponent<Text>();
        closeBtn = GameObject.Find("closeBtn").GetComponent<Button>();
        EventTriggerListener.Get(languageBtn.gameObject).onClick = OnClick;
        EventTriggerListener.Get(closeBtn.gameObject).onClick = OnClick;

        if (firstInit)
        {
            // The volume defaults to 0.3 when none has been saved yet.
            musicSlider.value = PlayerPrefs.GetFloat("musicSlider", 0.3f);
            firstInit = false;
        }
        else
        {
            musicSlider.value = PlayerPrefs.GetFloat("musicSlider");
        }
        initLanguage();
    }

    void Update()
    {
        // Both music instances must exist, because their audio sources are set without a check.
        musicManager._ins.audioSource.volume = musicSlider.value;
        musicBG._ins.audioSource.volume = musicSlider.value;
    }

    public void initLanguage()
    {
        languageData = new LanguageData();
        LanguageManager._instand.ReadCustomInfo(GameManager._ins.languageId, languageData);
        languageText = GameObject.Find("languageText").GetComponent<Text>();
        languageText.text = languageData.Name;
    }

    public void ChangeLanguage()
    {
        // GameManager changes the language id first, so the reread below picks up the new
        // language.
        GameManager._ins.changeLanguage();

        languageData = new LanguageData();
        LanguageManager._instand.ReadCustomInfo(GameManager._ins.languageId, languageData);
        languageText = GameObject.Find("languageText").GetComponent<Text>();
        languageText.text = languageData.Name;
        BattleClass._ins.initLanguage();
    }

    protected void OnClick(GameObject sender)
    {
        if (sender == closeBtn.gameObject)
        {
            PlayerPrefs.SetFloat("musicSlider", musicSlider.value);
            UIManager._ins.HideUI(UIManager._ins.canvasSetPanel);
        }
        if (sender == languageBtn.gameObject)
        {
            ChangeLanguage();

        }
    }
}
