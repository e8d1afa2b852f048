// The start: the host's part that Unity plays for these scripts. It builds scene 0 as Unity
// would load it, registers the prefabs, runs frames of 1/60 s and turns typed commands into input.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// Each frame gets 1/60 s, and wait divides its seconds by this to get a frame count.
    /// </summary>
    public const float Frame = 1 / 60f;

    /// <summary>
    /// Reads commands until the input ends or a line is "quit", and prints the screen once after
    /// Start and again after each command that succeeds. A command that throws ArgumentException
    /// prints only its message and no screen. Any other exception is not caught and ends Main.
    /// </summary>
    public static void Main()
    {
        Start();
        Show();
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            // Blank lines are skipped here because Run would find no words, and words[0] would
            // then throw an exception that the catch below does not handle.
            if (line.Trim() == "")
            {
                continue;
            }
            try
            {
                Run(line);
                Show();
            }
            catch (ArgumentException e)
            {
                Console.WriteLine(e.Message);
            }
        }
    }

    /// <summary>
    /// Registers scene 0, loads it and runs its first frame.
    /// </summary>
    public static void Start()
    {
        SceneManager.AddScene(0, BuildScene);
        SceneManager.LoadScene(0);
        // Show reads the Canvas right after Start, so the loaded scene has had one frame before
        // the first screen is printed.
        PlayerLoop.RunFrame(Frame);
    }

    /// <summary>
    /// One command: wait S, down X Y, move X Y, up, click NAME, slide NAME V or hit. Each but wait
    /// runs one frame; a name or number that isn't there throws ArgumentException.
    /// </summary>
    public static void Run(string command)
    {
        // RemoveEmptyEntries stops repeated spaces from making empty words, so "down  3 4" gives
        // down, 3 and 4.
        string[] words = command.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words[0])
        {
            case "wait":
                // "wait 0.5" gives 0.5 / (1/60) = 30 frames. "wait 0.01" rounds 0.6 up to 1 frame,
                // "wait 0.005" rounds 0.3 down to 0 frames, and a negative time runs none.
                for (int i = (int)Math.Round(Number(words, 1) / Frame); i > 0; i--)
                {
                    PlayerLoop.RunFrame(Frame);
                }
                // Returning here skips the frame at the end of Run, so "wait 1" runs 60 frames,
                // not 61.
                return;
            case "down":
                // Down and move set the screen point. Up takes no point, so a release happens
                // where the last down or move left the pointer.
                Input.PointerDown(Number(words, 1), Number(words, 2));
                break;
            case "move":
                Input.PointerMove(Number(words, 1), Number(words, 2));
                break;
            case "up":
                Input.PointerUp();
                break;
            case "click":
                // The click goes straight to the object's EventTrigger with no ray, so an
                // overriding trigger such as EventTriggerListener hands it to its onClick.
                EventTrigger trigger = Find(words).GetComponent<EventTrigger>();
                if (trigger == null)
                {
                    throw new ArgumentException(words[1] + " takes no click");
                }
                trigger.OnPointerClick(new PointerEventData());
                break;
            case "slide":
                Slider slider = Find(words).GetComponent<Slider>();
                if (slider == null)
                {
                    throw new ArgumentException(words[1] + " is no slider");
                }
                // The value is word 2, because word 1 is the slider's name.
                slider.value = Number(words, 2);
                break;
            case "hit":
                GameObject player = GameObject.Find("player");
                if (player == null)
                {
                    throw new ArgumentException("no player on the track");
                }
                // Each OnTriggerEnter on the player's components is called with null as its
                // argument.
                player.SendMessage("OnTriggerEnter", null);
                break;
            default:
                throw new ArgumentException("unknown command: " + words[0]);
        }
        // Every command but wait runs one frame after its input, so the screen printed next shows
        // the game's reaction.
        PlayerLoop.RunFrame(Frame);
    }

    /// <summary>
    /// Parsing uses the invariant culture, so "0.5" reads the same on any machine. A missing word
    /// is reported as "(none)": "slide musicSlider" has two words, so index 2 fails.
    /// </summary>
    static float Number(string[] words, int index)
    {
        float number;
        if (index >= words.Length || !float.TryParse(words[index], NumberStyles.Float, CultureInfo.InvariantCulture, out number))
        {
            throw new ArgumentException("not a number: " + (index < words.Length ? words[index] : "(none)"));
        }
        return number;
    }

    /// <summary>
    /// Gives the object named by word 1. A missing name or no match throws ArgumentException, so
    /// click and slide report it instead of failing later.
    /// </summary>
    static GameObject Find(string[] words)
    {
        GameObject go = words.Length > 1 ? GameObject.Find(words[1]) : null;
        if (go == null)
        {
            throw new ArgumentException("nothing active named " + (words.Length > 1 ? words[1] : "(none)"));
        }
        return go;
    }

    /// <summary>
    /// What the screen shows: the Canvas's active panels, each active Text and each active Slider.
    /// </summary>
    static void Show()
    {
        // Only direct children of the Canvas count as panels, listed in child order by their own
        // active flag. Texts and Sliders are printed wherever they sit, including tipText outside
        // the Canvas.
        List<string> panels = new List<string>();
        foreach (Transform panel in GameObject.Find("Canvas").transform)
        {
            if (panel.gameObject.activeSelf)
            {
                panels.Add(panel.name);
            }
        }
        Console.WriteLine("panels: " + string.Join(", ", panels));
        foreach (Text text in UnityEngine.Object.FindObjectsOfType<Text>())
        {
            Console.WriteLine("  " + text.name + ": " + text.text);
        }
        foreach (Slider slider in UnityEngine.Object.FindObjectsOfType<Slider>())
        {
            Console.WriteLine("  " + slider.name + ": " + slider.value.ToString(CultureInfo.InvariantCulture));
        }
    }

    /// <summary>
    /// A null parent leaves the new object at the root of the scene.
    /// </summary>
    static GameObject Make(string name, Transform parent)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent);
        return go;
    }

    /// <summary>
    /// Returns the added component, not the object, so callers reach the object through gameObject
    /// or transform.
    /// </summary>
    static T Make<T>(string name, Transform parent) where T : Component, new()
    {
        return Make(name, parent).AddComponent<T>();
    }

    static AudioClip Clip(string name)
    {
        // A clip carries only its name, which is enough to tell which sound was chosen.
        return new AudioClip { name = name };
    }

    /// <summary>
    /// Scene 0 with the objects that the scripts find by name or reach through their fields, and
    /// the prefabs that they load.
    /// </summary>
    static void BuildScene()
    {
        GameObject mainCamera = Make("Main Camera", null);
        mainCamera.tag = "MainCamera";
        // The position is set before CameraShake is added, so its Awake records (0, 0, -10) as the
        // rest position the shake returns to.
        mainCamera.transform.position = new Vector3(0, 0, -10);
        mainCamera.AddComponent<Camera>();
        mainCamera.AddComponent<CameraShake>();

        Make<GameManager>("GameManager", null);
        Make<CustomManager>("CustomManager", null);
        Make<LanguageManager>("LanguageManager", null);
        AudioSource effects = Make<AudioSource>("musicManager", null);
        musicManager music = effects.gameObject.AddComponent<musicManager>();
        // The music script plays through the AudioSource on its own object.
        music.audioSource = effects;
        music.gameOver = Clip("gameOver");
        music.pageAcross = Clip("pageAcross");
        music.drum = Clip("drum");
        music.result = Clip("result");
        music.adwardedAdsAppear = Clip("adwardedAdsAppear");
        music.unlock = Clip("unlock");
        music.start = Clip("start");
        Make<BannerAdmob>("BannerAdmob", null);
        Make<InterstitialAdmob>("InterstitialAdmob", null);
        Make<RewardVideoAdmob>("RewardVideoAdmob", null);

        BattleClass battle = Make<BattleClass>("battle", null);
        Make<roadPool>("roadPool", null);
        AudioSource background = Make<AudioSource>("musicBG", null);
        musicBG bgMusic = background.gameObject.AddComponent<musicBG>();
        bgMusic.bgMusic = new[] { Clip("bg0"), Clip("bg1"), Clip("bg2") };
        Make<Animator>("BgColor", null).gameObject.AddComponent<BgColor>();
        Make<ChildGameobjcet>("ChildGameobjcet", null);
        Make<MeshRenderer>("followtheline", null);
        Make<MeshRenderer>("avoidtheedges", null);
        Make<MeshRenderer>("press", null);
        string[] roadBlocks = { "roadBlockStart", "roadBlockOne", "roadBlockTwo" };
        for (int i = 0; i < roadBlocks.Length; i++)
        {
            RoadMoveClass road = Make<RoadMoveClass>(roadBlocks[i], null);
            road.tag = "block";
            // Three blocks tagged "block" stand at y 0, 10 and 20.
            road.transform.position = new Vector3(0, 10 * i, 0);
        }
        // Battle keeps this object through its field, because it starts inactive.
        battle.invincible = Make("invincible", null);
        battle.invincible.SetActive(false);

        Transform canvas = Make("Canvas", null).transform;
        battle.invinciblePanel = Make<countdownPanel>("invinciblePanel", canvas).gameObject;
        Make<Image>("huan", battle.invinciblePanel.transform);
        // Deactivated after its child huan is made, so the panel starts hidden with its ring
        // ready.
        battle.invinciblePanel.SetActive(false);
        Transform panel = Make<battlePanel>("battlePanel", canvas).transform;
        Make<Text>("currentDistance", panel);
        panel = Make<battleSetPanel>("battleSetPanel", canvas).transform;
        Make<Button>("setting", panel);
        panel = Make<tipPanel>("tipPanel", canvas).transform;
        Make<Text>("ONEMORETRY", panel);
        Make<Button>("replay", panel);
        Make<Button>("playVideo", panel);
        Make<Button>("clearButton", panel);
        panel = Make<accountPanel>("accountPanel", canvas).transform;
        foreach (string text in new[] { "distanceheadline", "latestDistanceText", "totaldistanceheadline", "totalDistance", "personalbestheadline", "personalBest", "newObstacleNumber", "newObstacleComplete" })
        {
            Make<Text>(text, panel);
        }
        Make<Image>("newobstacle11", panel);
        Make("newobstacleEffect", panel);
        Make("newPersonalDistanceEffect", panel);
        Make<Text>("jingqingqidai", panel);
        Make("nextGoTransform", panel);
        // This panel has no script of its own; its buttons and text are reached by name.
        panel = Make("accountPanelGo", canvas).transform;
        Make<Button>("AvPlayButton", panel);
        Make<Text>("TRYAGAIN", Make<Button>("tryAgain", panel).transform);
        Make<Text>("nextlevel", panel);
        panel = Make<canvasSetPanel>("canvasSetPanel", canvas).transform;
        Make<Slider>("musicSlider", panel);
        Make<Text>("languageText", Make<Button>("languageBtn", panel).transform);
        Make<Button>("closeBtn", panel);
        // The tip text sits at the root, not under the Canvas, so it is printed as a Text but
        // never listed as a panel.
        Make<TipTextManager>("TipTextManager", null).tipText = Make<Text>("tipText", null);
        Make<UIManager>("UIManager", null);

        GameObject player = Make("player", null);
        player.tag = "Player";
        player.AddComponent<PlayerClass>();
        player.AddComponent<Animator>();
        player.AddComponent<Collider>();
        foreach (string part in new[] { "body", "body1", "body2", "deadEffect", "standEffect" })
        {
            Make(part, player.transform);
        }
        Collider ctrlCollider = Make<Collider>("ctrlCollider", player.transform);
        ctrlCollider.tag = "ctrlCollider";
        ctrlCollider.transform.localPosition = new Vector3(0, 0, -1);
        // Raycast tests half the localScale, so this box spans x and y ±1 around its position.
        // With the player at the origin it sits at z -1, 9 units in front of the camera at z -10,
        // nearer than a collider at z 0.
        ctrlCollider.transform.localScale = new Vector3(2, 2, 1);
        // Add takes the object out of the scene, so this player is only what
        // Resources.Load("Character/player") returns and is never woken, updated or found.
        Resources.Add("Character/player", player);
        TextAsset roadBlockList = Resources.Load("Config/RoadBlockList") as TextAsset;
        // TrimEntries drops the '\r' of Windows line endings, so these paths match the names
        // CustomManager reads from the same file; each name gets an empty object.
        foreach (string name in roadBlockList.text.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
        {
            Resources.Add("RoadBlock/" + name, new GameObject(name));
        }
    }
}
