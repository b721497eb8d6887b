/*
 * Main menu screen. Start asks the shared ads manager for a banner and an AdMob interstitial, then
 * rewrites the "MusicOn" and "SoundOn" preferences to exactly "True" or "False" and sets listener
 * volume from the music setting. Each frame, OnGUI draws either the quit confirmation or the main
 * menu, depending on static isQuit, which Update flips on Escape. Settings are read from
 * PlayerPrefs as strings every frame, so a toggle button shows its other style on the next frame.
 * Play starts the activity indicator and then loads the "GamePlay" scene.
 */
using UnityEngine;

public class Mainmeu : MonoBehaviour
{
    public GUISkin skin;
    public Texture Logo;
    public Texture texBG;
    public Texture texQuit;
    public GameObject bgmusic;
    public AudioClip buttonClick;
    /// <summary>
    /// Static, so the quit dialog state is shared by every instance of this class and outlives a
    /// scene load.
    /// </summary>
    public static bool isQuit;
    public static int skybox;
    public static int directionallight;
    private bool help = false;
    /// <summary>
    /// When false, OnGUI draws nothing and Escape only sets it back to true; no code in this class
    /// sets it false.
    /// </summary>
    public bool mainButtons = true;
	public static bool playBtnAdShow = true;

    void Start()
    {

        AdsManager.SharedObject().ShowBanner();
        AdsManager.SharedObject().ShowAdmobInterstitial();

        // GetString returns an empty string for a missing key, so on first run music defaults to
        // on.
        if (PlayerPrefs.GetString("MusicOn") == string.Empty)
        {
            PlayerPrefs.SetString("MusicOn", "True");
        }
        // Any stored value other than exactly "False" counts as on and is rewritten as "True"
        // below.
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            PlayerPrefs.SetString("MusicOn", "False");
            PlayerPrefs.Save();
            // Music off mutes the listener here, but the in-menu toggle pauses it instead; turning
            // music on clears both.
            AudioListener.volume = 0f;
        }
        else
        {
            PlayerPrefs.SetString("MusicOn", "True");
            PlayerPrefs.Save();
            AudioListener.volume = 1f;
        }

        // SoundOn works the same way: a missing or unexpected value becomes "True".
        if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            PlayerPrefs.SetString("SoundOn", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("SoundOn", "True");
            PlayerPrefs.Save();
        }
    }

    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (mainButtons)
            {
                // The Unity ad is requested on every Escape press, whether it opens or closes the
                // quit dialog.
                isQuit = !isQuit;
				AdsManager.SharedObject().ShowUnityADS();
            }
            else
            {
                mainButtons = true;
            }
        }
    }

    public void OnGUI()
    {

        if (mainButtons)
        {
            // Only the skin assignment is guarded; every button reads skin.customStyles directly,
            // so an assigned skin with at least 12 custom styles is required.
            if (skin)
            {
                GUI.skin = skin;
            }
            if (isQuit)
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.0f, Screen.height * 0.0f, Screen.width, Screen.height), texBG);
                GUI.DrawTexture(new Rect(Screen.width * 0.0f, Screen.height * 0.0f, Screen.width, Screen.height), texQuit);
                // Positions are fractions of the screen. On 1280x720 this Quit button sits at x
                // 384, y 360 and is about 218 by 108 pixels.
                if (GUI.Button(new Rect(Screen.width * 0.3f, Screen.height * 0.5f, Screen.width * 0.17f, Screen.height * 0.15f), "", skin.customStyles[2]))
                {
                    Application.Quit();
                }
                if (GUI.Button(new Rect(Screen.width * 0.55f, Screen.height * 0.5f, Screen.width * 0.17f, Screen.height * 0.15f), "", skin.customStyles[3]))
                {
                    isQuit = false;
                }
            }
            else
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.0f, Screen.height * 0.0f, Screen.width, Screen.height), texBG);
                GUI.DrawTexture(new Rect(Screen.width * 0.32f, Screen.height * 0.09f, Screen.width * 0.7f, Screen.height * 0.4f), Logo);

                // Height is taken from Screen.width, so these buttons keep an 18:8 shape on any
                // screen height.
                if (GUI.Button(new Rect(Screen.width * 0.01f, Screen.height * 0.84f, Screen.width * 0.18f, Screen.width * 0.08f), "", skin.customStyles[4]))
                {
                    // The click plays only when SoundOn is exactly "True". The audio shortcut
                    // needs an AudioSource on this object.
                    if (PlayerPrefs.GetString("SoundOn") == "True")
                    {
                        audio.PlayOneShot(buttonClick, 2.0f);
                    }
                    Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
                }
                if (GUI.Button(new Rect(Screen.width * 0.21f, Screen.height * 0.84f, Screen.width * 0.18f, Screen.width * 0.08f), "", skin.customStyles[5]))
                {
                    if (PlayerPrefs.GetString("SoundOn") == "True")
                    {
                        audio.PlayOneShot(buttonClick, 2.0f);
                    }
                    SocialNetworks.ShareURL("Navy Gunship Commando Strike", "https://play.google.com/store/apps/developer?id=Example+Studio");
                }
                // The same rectangle draws with style 8 or 9 depending on the stored setting.
                // Clicking flips the preference, and the next frame draws the other style.
                if (PlayerPrefs.GetString("SoundOn") == "True")
                {
                    // Square buttons are sized from the screen height, for example 108 by 108
                    // pixels at a height of 720.
                    if (GUI.Button(new Rect(Screen.width * 0.1f, Screen.height * 0.67f, Screen.height * 0.15f, Screen.height * 0.15f), "", skin.customStyles[8]))
                    {
                        PlayerPrefs.SetString("SoundOn", "False");
                        PlayerPrefs.Save();
                    }
                }
                else
                {
                    if (GUI.Button(new Rect(Screen.width * 0.1f, Screen.height * 0.67f, Screen.height * 0.15f, Screen.height * 0.15f), "", skin.customStyles[9]))
                    {
                        PlayerPrefs.SetString("SoundOn", "True");
                        PlayerPrefs.Save();
                    }
                }

                // The music toggle saves immediately, so Start applies the same choice on the next
                // launch.
                if (PlayerPrefs.GetString("MusicOn") == "True")
                {
                    if (GUI.Button(new Rect(Screen.width * 0.205f, Screen.height * 0.67f, Screen.height * 0.15f, Screen.height * 0.15f), "", skin.customStyles[10]))
                    {
                        AudioListener.pause = true;
                        PlayerPrefs.SetString("MusicOn", "False");
                        PlayerPrefs.Save();
                    }
                }
                else
                {
                    if (GUI.Button(new Rect(Screen.width * 0.205f, Screen.height * 0.67f, Screen.height * 0.15f, Screen.height * 0.15f), "", skin.customStyles[11]))
                    {
                        AudioListener.pause = false;
                        AudioListener.volume = 1f;
                        PlayerPrefs.SetString("MusicOn", "True");
                        PlayerPrefs.Save();
                    }
                }

                if (GUI.Button(new Rect(Screen.width * 0.78f, Screen.height * 0.805f, Screen.width * 0.2f, Screen.width * 0.1f), "", skin.customStyles[7]))
                {
                    print("load");
                    Load();
                    Application.LoadLevel("GamePlay");
                    if (PlayerPrefs.GetString("SoundOn") == "True")
                    {
                        audio.PlayOneShot(buttonClick, 2.0f);
                    }
                }

                // This changes the shared GUI.skin label alignment, so it affects labels drawn
                // later with this skin.
                GUI.skin.label.alignment = TextAnchor.MiddleCenter;
            }
        }
    }
    /// <summary>
    /// Shows the large Android activity indicator so something is on screen while the GamePlay
    /// scene loads.
    /// </summary>
    void Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
    }
}
