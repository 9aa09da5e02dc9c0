/*
 * Runs the in-level HUD and level flow. Start loads the saved key count and resets per-level
 * statics, Update recomputes scene-wide flags each frame, and OnGUI draws the buttons and acts on
 * clicks. A level counts as finished when no object tagged Ice is found; Update then sets
 * Instancer2.CallStart false, and OnGUI shows a panel whose buttons unlock the next level in
 * PlayerPrefs. MenuUp, TutorialNumber, PC, Phone and EndMenu are statics shared with FireScript,
 * and MenuUp stops FireScript's moves while a panel is open. Progress is kept in PlayerPrefs keys
 * such as LevelLockSave and KeySave, which WhipeData resets.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class GameStatus : MonoBehaviour
{
    [NonSerialized]
    public static bool MainMenuOn = true;

    /// <summary>
    /// When false, the complete panel offers Menu instead of Next. Start sets it true and only the
    /// key thresholds in Update lower it, so once lowered it stays false for the rest of the scene.
    /// </summary>
    [NonSerialized]
    public static bool ShowNext;

    public Texture Life;

    public Texture LifeGold;

    [NonSerialized]
    public static int Lives;

    /// <summary>
    /// Texture drawn on the mute button; Update picks Muted or MuteButton from MuteToggle.
    /// </summary>
    [NonSerialized]
    public static Texture Mute;

    public Texture MuteButton;

    public Texture Muted;

    public Texture BackButton;

    public Texture Repeat;

    public GUIStyle customGUI;

    public GUIStyle customGUI2;

    public GUIStyle customGUI3;

    public GUIStyle customGUI4;

    public GUIStyle customGUI5;

    [NonSerialized]
    public static bool MuteToggle;

    /// <summary>
    /// Loaded from KeySave in Start, shown on the main-menu HUD and compared with the per-scene
    /// thresholds in Update.
    /// </summary>
    [NonSerialized]
    public static int Keys;

    /// <summary>
    /// Starts as the scene loaded when the class is first used, and Update sets it to the current
    /// scene every frame.
    /// </summary>
    [NonSerialized]
    public static int LevelNumber = Application.loadedLevel;

    /// <summary>
    /// When set in scene 0, Start writes 0 to KeySave before reading it.
    /// </summary>
    public bool Whipe;

    public AudioClip LevelAudio;

    /// <summary>
    /// When set in scene 0, Update overwrites Keys with 100 every frame without saving it.
    /// </summary>
    public bool CheatKeys;

    public GameObject Ice;

    [NonSerialized]
    public static bool EndMenu;

    public GameObject KeyPresent;

    /// <summary>
    /// While true, OnGUI shows the key panel, until its Close button clears it.
    /// </summary>
    [NonSerialized]
    public static bool KeyCollected;

    /// <summary>
    /// Tutorial step shown in scene 1: 0 is the spawn hint, 1 the move hint, 2 the ice hint, 3 the
    /// key hint. FireScript raises it on the first move, and a finished level sets it to 3.
    /// </summary>
    [NonSerialized]
    public static int TutorialNumber;

    /// <summary>
    /// True while a panel is open. FireScript's MoveRight and MoveLeft do nothing while it is set.
    /// </summary>
    [NonSerialized]
    public static bool MenuUp;

    [NonSerialized]
    public static bool PC;

    [NonSerialized]
    public static bool Phone;

    /// <summary>
    /// When set, the Whipe button on the main menu is not drawn.
    /// </summary>
    public bool GamePrep;

    public virtual void Start()
    {
        ShowNext = true;
        // The scene needs an object named Cube, since its tag is set without a null check.
        GameObject cube = GameObject.Find("Cube");
        cube.tag = "Stone";
        KeyCollected = false;
        MenuUp = false;
        TutorialNumber = 0;
        if (Application.loadedLevel == 0 && Whipe)
        {
            PlayerPrefs.SetInt("KeySave", 0);
        }
        // A missing KeySave reads as 0.
        Keys = PlayerPrefs.GetInt("KeySave");
        audio.Play();
        EndMenu = false;
    }

    public virtual void Update()
    {
        // Each gated scene needs a minimum key count before Next is offered: scene 18 needs 10, 19
        // needs 15, and 29, 39 up to 79 need 25, 35 up to 75. For example, in scene 29 with 24
        // keys ShowNext drops to false.
        if (Application.loadedLevel == 18 && Keys < 10)
        {
            ShowNext = false;
        }
        if (Application.loadedLevel == 19 && Keys < 15)
        {
            ShowNext = false;
        }
        if (Application.loadedLevel == 29 && Keys < 25)
        {
            ShowNext = false;
        }
        if (Application.loadedLevel == 39 && Keys < 35)
        {
            ShowNext = false;
        }
        if (Application.loadedLevel == 49 && Keys < 45)
        {
            ShowNext = false;
        }
        if (Application.loadedLevel == 59 && Keys < 55)
        {
            ShowNext = false;
        }
        if (Application.loadedLevel == 69 && Keys < 65)
        {
            ShowNext = false;
        }
        if (Application.loadedLevel == 79 && Keys < 75)
        {
            ShowNext = false;
        }
        // Searched again every frame; the result becomes null once no Ice-tagged object remains,
        // which drives the level-complete path.
        Ice = GameObject.FindGameObjectWithTag("Ice");
        KeyPresent = GameObject.Find("Key");
        // With no plain key in the scene, its clones are looked up.
        if (KeyTracker.Key && KeyPresent == null)
        {
            KeyPresent = GameObject.Find("Key(Clone)");
            if (KeyPresent == null)
            {
                KeyPresent = GameObject.Find("Key(Clone)(Clone)");
            }
        }
        if (Application.loadedLevel == 0 && CheatKeys)
        {
            Keys = 100;
        }
        LevelNumber = Application.loadedLevel;
        // In scene 0 MainMenuOn enables the key HUD in OnGUI and Demo_Admob.currentvis is set to
        // "hidden"; every other scene sets "visible".
        if (Application.loadedLevel == 0)
        {
            MainMenuOn = true;
            Demo_Admob.currentvis = "hidden";
        }
        else if (Application.loadedLevel > 0)
        {
            MainMenuOn = false;
            Demo_Admob.currentvis = "visible";
        }
        // With no ice left the level is over, so the spawner closes.
        if (Ice == null)
        {
            Instancer2.CallStart = false;
        }
        // Volume follows MuteToggle every frame: 0 when muted, 1 otherwise.
        if (MuteToggle)
        {
            Mute = Muted;
            AudioListener.volume = 0f;
        }
        else if (!MuteToggle)
        {
            Mute = MuteButton;
            AudioListener.volume = 1f;
        }
    }

    /// <summary>
    /// Draws in order: HUD buttons, scene-1 tutorial hints, main-menu buttons, then the complete
    /// and key panels. Those two panels use the same rectangles, so if both show, the key panel
    /// draws over the other.
    /// </summary>
    public virtual void OnGUI()
    {
        if (LevelNumber > 0)
        {
        }
        // Rectangles are fractions of the screen. On a 1000x800 screen, width / 2.5 gives x 400,
        // height / 1.15 gives y about 696, and the size is about 333 by 100.
        if (GUI.Button(new Rect(Screen.width / 2.5f, Screen.height / 1.15f, Screen.width / 3f, Screen.height / 8f), string.Empty, customGUI))
        {
        }
        if (MainMenuOn)
        {
            GUI.DrawTexture(new Rect(Screen.width / 24f, Screen.height / 24.22f, Screen.width / 20f, Screen.height / 12f), LifeGold);
        }
        if (MainMenuOn)
        {
            GUI.Button(new Rect(Screen.width / 10.3f, Screen.height / 24.2f, Screen.width / 10f, Screen.height / 12f), string.Empty + Keys, customGUI4);
        }
        if (MainMenuOn)
        {
            GUI.Button(new Rect(Screen.width / 6.5f, Screen.height / 24f, Screen.width / 20f, Screen.height / 12f), string.Empty, customGUI4);
        }
        // Back and Retry clear the side-disable flags on FireScript and Swipe2 before loading,
        // because static fields keep their values across a scene load.
        if (GUI.Button(new Rect(Screen.width / 1.1f, Screen.height / 23.15f, Screen.width / 20f, Screen.height / 12f), BackButton, customGUI2))
        {
            FireScript.DisableLeft = false;
            FireScript.DisableRight = false;
            Swipe2.DisableLeft = false;
            Swipe2.DisableRight = false;
            Application.LoadLevel(0);
        }
        if (GUI.Button(new Rect(Screen.width / 1.175f, Screen.height / 23.15f, Screen.width / 20f, Screen.height / 12f), Mute, customGUI2))
        {
            MuteToggle = !MuteToggle;
        }
        if (GUI.Button(new Rect(Screen.width / 1.265f, Screen.height / 23.15f, Screen.width / 20f, Screen.height / 12f), Repeat, customGUI2))
        {
            FireScript.DisableLeft = false;
            FireScript.DisableRight = false;
            Swipe2.DisableLeft = false;
            Swipe2.DisableRight = false;
            Application.LoadLevel(Application.loadedLevel);
        }
        // TutorialNumber picks which hint shows. The step 1 text depends on PC and Phone, which
        // FireScript copies every frame from its own settings.
        if (LevelNumber == 1)
        {
            if (TutorialNumber == 0 && GUI.Button(new Rect(Screen.width / 18f, Screen.height / 1.15f, Screen.width / 1f, Screen.height / 8f), "Tap the triangle to spawn a block", customGUI))
            {
            }
            if (TutorialNumber == 1)
            {
                if (PC && GUI.Button(new Rect(Screen.width / 18f, Screen.height / 1.15f, Screen.width / 1f, Screen.height / 8f), "Use L and R arrow to move it", customGUI))
                {
                }
                if (Phone && GUI.Button(new Rect(Screen.width / 18f, Screen.height / 1.15f, Screen.width / 1f, Screen.height / 8f), "Swipe across the block to move it", customGUI))
                {
                }
            }
            if (TutorialNumber == 2 && GUI.Button(new Rect(Screen.width / 18f, Screen.height / 1.15f, Screen.width / 1f, Screen.height / 8f), "Melt the ice by colliding with it", customGUI))
            {
            }
            if (TutorialNumber == 3 && GUI.Button(new Rect(Screen.width / 18f, Screen.height / 1.15f, Screen.width / 1f, Screen.height / 8f), "Collect keys to unlock new levels", customGUI))
            {
            }
        }
        // These three buttons appear only on the main menu.
        if (LevelNumber == 0)
        {
            if (GUI.Button(new Rect(Screen.width / 16f, Screen.height / 1.15f, Screen.width / 4f, Screen.height / 8f), "Intro ", customGUI))
            {
                Application.LoadLevel("Opening");
            }
            if (!GamePrep && GUI.Button(new Rect(Screen.width / 3f, Screen.height / 1.15f, Screen.width / 4f, Screen.height / 8f), "Whipe ", customGUI))
            {
                WhipeData();
            }
            // The Ending button appears once all 80 levels are done.
            if (MainMenu.LevelLock > 80 && GUI.Button(new Rect(Screen.width / 1.3f, Screen.height / 1.15f, Screen.width / 3f, Screen.height / 8f), "Ending", customGUI))
            {
                Application.LoadLevel("Closing");
            }
        }
        // While no ice exists, this branch runs on every GUI event: it starts LevelOver again each
        // time and keeps MenuUp true, so FireScript cannot move the block.
        if (Ice == null)
        {
            StartCoroutine(LevelOver());
            EndMenu = true;
            MenuUp = true;
            TutorialNumber = 3;
            if (EndMenu)
            {
                if (GUI.Button(new Rect(Screen.width / 3.265f, Screen.height / 3f, Screen.width / 3f, Screen.height / 3f), "Level Complete", customGUI3))
                {
                }
                // Next, Menu and Retry each unlock the following level only when the current scene
                // is the highest unlocked one. With LevelLock 5 in scene 5, it becomes 6 and is
                // saved; replaying scene 3 changes nothing.
                if (ShowNext && GUI.Button(new Rect(Screen.width / 2.1f, Screen.height / 1.62f, Screen.width / 8f, Screen.height / 8f), "Next", customGUI3))
                {
                    if (MainMenu.LevelLock == LevelNumber)
                    {
                        MainMenu.LevelLock++;
                        PlayerPrefs.SetInt("LevelLockSave", MainMenu.LevelLock);
                    }
                    Application.LoadLevel(Application.loadedLevel + 1);
                }
                if (!ShowNext && GUI.Button(new Rect(Screen.width / 2.1f, Screen.height / 1.62f, Screen.width / 8f, Screen.height / 8f), "Menu", customGUI3))
                {
                    if (MainMenu.LevelLock == LevelNumber)
                    {
                        MainMenu.LevelLock++;
                        PlayerPrefs.SetInt("LevelLockSave", MainMenu.LevelLock);
                    }
                    Application.LoadLevel("MainMenu");
                }
                if (GUI.Button(new Rect(Screen.width / 3f, Screen.height / 1.62f, Screen.width / 8f, Screen.height / 8f), "Retry", customGUI3))
                {
                    if (MainMenu.LevelLock == LevelNumber)
                    {
                        MainMenu.LevelLock++;
                        PlayerPrefs.SetInt("LevelLockSave", MainMenu.LevelLock);
                    }
                    Application.LoadLevel(Application.loadedLevel);
                }
            }
        }
        else
        {
            // Once ice exists, the panel flags drop. The key panel below can set MenuUp again in
            // the same pass.
            EndMenu = false;
            MenuUp = false;
        }
        // The panel stays up, and MenuUp stays true, until its Close button clears both. Menu
        // leaves KeyCollected set when it loads the main menu.
        if (KeyCollected)
        {
            MenuUp = true;
            if (GUI.Button(new Rect(Screen.width / 3.265f, Screen.height / 3f, Screen.width / 3f, Screen.height / 3f), "Key Collect", customGUI3))
            {
            }
            if (GUI.Button(new Rect(Screen.width / 2.1f, Screen.height / 1.62f, Screen.width / 8f, Screen.height / 8f), "Menu", customGUI3))
            {
                Application.LoadLevel("MainMenu");
            }
            if (GUI.Button(new Rect(Screen.width / 3f, Screen.height / 1.62f, Screen.width / 8f, Screen.height / 8f), "Close", customGUI3))
            {
                KeyCollected = false;
                MenuUp = false;
            }
        }
    }

    /// <summary>
    /// Only waits one second; the caller starts it and does not wait for it.
    /// </summary>
    public virtual IEnumerator LevelOver()
    {
        yield return new WaitForSeconds(1f);
    }

    /// <summary>
    /// Resets saved progress: only level 1 unlocked, key count 0, the per-level flags Key1Save to
    /// Key80Save set to 0, two more flags set to 0, and SkinSave set to 8. FireScript reads any
    /// skin above 0 as a reason to hide PE.
    /// </summary>
    public virtual void WhipeData()
    {
        PlayerPrefs.SetInt("LevelLockSave", 1);
        PlayerPrefs.SetInt("KeySave", 0);
        PlayerPrefs.SetInt("Key1Save", 0);
        PlayerPrefs.SetInt("Key2Save", 0);
        PlayerPrefs.SetInt("Key3Save", 0);
        PlayerPrefs.SetInt("Key4Save", 0);
        PlayerPrefs.SetInt("Key5Save", 0);
        PlayerPrefs.SetInt("Key6Save", 0);
        PlayerPrefs.SetInt("Key7Save", 0);
        PlayerPrefs.SetInt("Key8Save", 0);
        PlayerPrefs.SetInt("Key9Save", 0);
        PlayerPrefs.SetInt("Key10Save", 0);
        PlayerPrefs.SetInt("Key11Save", 0);
        PlayerPrefs.SetInt("Key12Save", 0);
        PlayerPrefs.SetInt("Key13Save", 0);
        PlayerPrefs.SetInt("Key14Save", 0);
        PlayerPrefs.SetInt("Key15Save", 0);
        PlayerPrefs.SetInt("Key16Save", 0);
        PlayerPrefs.SetInt("Key17Save", 0);
        PlayerPrefs.SetInt("Key18Save", 0);
        PlayerPrefs.SetInt("Key19Save", 0);
        PlayerPrefs.SetInt("Key20Save", 0);
        PlayerPrefs.SetInt("Key21Save", 0);
        PlayerPrefs.SetInt("Key22Save", 0);
        PlayerPrefs.SetInt("Key23Save", 0);
        PlayerPrefs.SetInt("Key24Save", 0);
        PlayerPrefs.SetInt("Key25Save", 0);
        PlayerPrefs.SetInt("Key26Save", 0);
        PlayerPrefs.SetInt("Key27Save", 0);
        PlayerPrefs.SetInt("Key28Save", 0);
        PlayerPrefs.SetInt("Key29Save", 0);
        PlayerPrefs.SetInt("Key30Save", 0);
        PlayerPrefs.SetInt("Key31Save", 0);
        PlayerPrefs.SetInt("Key32Save", 0);
        PlayerPrefs.SetInt("Key33Save", 0);
        PlayerPrefs.SetInt("Key34Save", 0);
        PlayerPrefs.SetInt("Key35Save", 0);
        PlayerPrefs.SetInt("Key36Save", 0);
        PlayerPrefs.SetInt("Key37Save", 0);
        PlayerPrefs.SetInt("Key38Save", 0);
        PlayerPrefs.SetInt("Key39Save", 0);
        PlayerPrefs.SetInt("Key40Save", 0);
        PlayerPrefs.SetInt("Key41Save", 0);
        PlayerPrefs.SetInt("Key42Save", 0);
        PlayerPrefs.SetInt("Key43Save", 0);
        PlayerPrefs.SetInt("Key44Save", 0);
        PlayerPrefs.SetInt("Key45Save", 0);
        PlayerPrefs.SetInt("Key46Save", 0);
        PlayerPrefs.SetInt("Key47Save", 0);
        PlayerPrefs.SetInt("Key48Save", 0);
        PlayerPrefs.SetInt("Key49Save", 0);
        PlayerPrefs.SetInt("Key50Save", 0);
        PlayerPrefs.SetInt("Key51Save", 0);
        PlayerPrefs.SetInt("Key52Save", 0);
        PlayerPrefs.SetInt("Key53Save", 0);
        PlayerPrefs.SetInt("Key54Save", 0);
        PlayerPrefs.SetInt("Key55Save", 0);
        PlayerPrefs.SetInt("Key56Save", 0);
        PlayerPrefs.SetInt("Key57Save", 0);
        PlayerPrefs.SetInt("Key58Save", 0);
        PlayerPrefs.SetInt("Key59Save", 0);
        PlayerPrefs.SetInt("Key60Save", 0);
        PlayerPrefs.SetInt("Key61Save", 0);
        PlayerPrefs.SetInt("Key62Save", 0);
        PlayerPrefs.SetInt("Key63Save", 0);
        PlayerPrefs.SetInt("Key64Save", 0);
        PlayerPrefs.SetInt("Key65Save", 0);
        PlayerPrefs.SetInt("Key66Save", 0);
        PlayerPrefs.SetInt("Key67Save", 0);
        PlayerPrefs.SetInt("Key68Save", 0);
        PlayerPrefs.SetInt("Key69Save", 0);
        PlayerPrefs.SetInt("Key70Save", 0);
        PlayerPrefs.SetInt("Key71Save", 0);
        PlayerPrefs.SetInt("Key72Save", 0);
        PlayerPrefs.SetInt("Key73Save", 0);
        PlayerPrefs.SetInt("Key74Save", 0);
        PlayerPrefs.SetInt("Key75Save", 0);
        PlayerPrefs.SetInt("Key76Save", 0);
        PlayerPrefs.SetInt("Key77Save", 0);
        PlayerPrefs.SetInt("Key78Save", 0);
        PlayerPrefs.SetInt("Key79Save", 0);
        PlayerPrefs.SetInt("Key80Save", 0);
        PlayerPrefs.SetInt("FacebookSave", 0);
        PlayerPrefs.SetInt("TwitterSave", 0);
        PlayerPrefs.SetInt("SkinSave", 8);
    }
}
