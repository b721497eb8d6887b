/*
 * Draws a full-screen main menu with immediate-mode GUI buttons, and a quit-confirmation panel in
 * its place while the static isQuit flag is set. The sound preference lives in PlayerPrefs as the
 * string "True" or "False". Start normalizes it, Update mirrors it onto the MenuAudio object every
 * frame, and the sound button flips it. Escape toggles isQuit, and that flag selects which panel
 * OnGUI draws. Start calls LoadMyResources, which fills the GUIStyle backgrounds from Resources.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Menu : MonoBehaviour{
	
	Texture2D mainMenuBtnBG;
	public GUIStyle PlayBtn;
	public GUIStyle musicOnText;
	public GUIStyle musicOffText;
	public GUIStyle texShare,texApp;
	public GUIStyle texSoundOn,texSoundOff;
	Texture bgQuit;
	Texture2D texBG;
	public GUIStyle texQuit,texNo;
	public Texture  texMenu;
	public AudioClip buttonClick;
	[System.NonSerialized]
	public static  bool isQuit = false;
	
	public GUISkin mySkin;	
	private float SW = 0;
	private float SH = 0;
	Rect rectTryMe;
	private bool istexTryMe;
    public GameObject  MenuAudio  ;


    /// <summary>
    /// SW and SH are read once, when the component wakes, so every button rect below uses the
    /// screen size from that moment.
    /// </summary>
    public virtual void Awake(){
		SW= Screen.width;
		SH = Screen.height;
		// This is a square in the bottom-left corner whose side is 0.256 of the screen height.
		// With a height of 1000, the rect is (0, 744, 256, 256).
		rectTryMe = new Rect(0,Screen.height - Screen.height * 0.256f,Screen.height * 0.256f,Screen.height * 0.256f);
		istexTryMe =true;
	}
	
	// Use this for initialization
	 public virtual  void Start (){
		// Any stored value other than exactly "False", including an absent key, is rewritten as
		// "True". Later comparisons therefore only ever meet those two strings.
		if(PlayerPrefs.GetString("SoundOn")=="False")  	{
			PlayerPrefs.SetString("SoundOn", "False");
			PlayerPrefs.Save();			   
		} else
		{
			PlayerPrefs.SetString("SoundOn", "True"); 
			PlayerPrefs.Save();
			
		}		  
		LoadMyResources(); 	
	}
		
	 public virtual   void OnEnable  (){
	}
	
	 public virtual  void  Update (){
		if(Input.GetKeyDown(KeyCode.Escape)) isQuit = !isQuit;
		// The preference is re-applied every frame, so the audio object follows a change to the
		// key made anywhere.
		if (PlayerPrefs.GetString("SoundOn") =="True") MenuAudio.gameObject.SetActive(true);
		if (PlayerPrefs.GetString("SoundOn")=="False") MenuAudio.gameObject.SetActive(false);
	}
	
	 public virtual void  OnGUI (){
		 // The background is drawn first so that the buttons that follow render on top of it.
		 GUI.DrawTexture( new Rect( 0,0,Screen.width,Screen.height),  texMenu);
		if(isQuit == false){
			if(PlayerPrefs.GetString("SoundOn") =="True")   	{
				// Both sound branches share one rect, so a single button swaps its look. Muting
				// also sets the global listener volume to 0, and unmuting restores it to 1.
				if (GUI.Button( new Rect(SW * 0.05f,SH * 0.3f,SW * 0.13f,SH * 0.15f),string.Empty, texSoundOn))
				{	
					MenuAudio.gameObject.SetActive(false);
					AudioListener.volume=0;
					PlayerPrefs.SetString("SoundOn","False");
					PlayerPrefs.Save();		
				}
			}
			else	{
				if (GUI.Button( new Rect(SW * 0.05f,SH * 0.3f,SW * 0.13f,SH * 0.15f),string.Empty, texSoundOff))
				{	
					MenuAudio.gameObject.SetActive(true);
					AudioListener.volume=1f;
					PlayerPrefs.SetString("SoundOn", "True");		
					PlayerPrefs.Save();		
				}
			}  
			// The click plays at volume scale 2, and only while sound is on. The button then
			// starts the Load coroutine and loads scene index 1.
			if (GUI.Button( new Rect(SW*0.65f,SH*0.5f,SW*0.3f,SH*0.182f),string.Empty, PlayBtn)) {
				if(PlayerPrefs.GetString("SoundOn") =="True")   	audio.PlayOneShot(buttonClick,2);
				StartCoroutine(Load());
				Application.LoadLevel(1);
				
			}
			if (GUI.Button( new Rect(SW * 0.05f,SH * 0.52f,SW * 0.13f,SH * 0.15f),string.Empty, texApp))
			{
				if(PlayerPrefs.GetString("SoundOn") =="True")   	audio.PlayOneShot(buttonClick,2);
				// The external page is opened only when not running in the Windows editor.
				if(Application.platform !=  RuntimePlatform.WindowsEditor)		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
			}
			
			if (GUI.Button( new Rect(SW * 0.05f,SH * 0.73f,SW * 0.13f,SH * 0.15f),string.Empty, texShare))
			{
				if(PlayerPrefs.GetString("SoundOn") =="True")   	audio.PlayOneShot(buttonClick,2);
				if(Application.platform !=  RuntimePlatform.WindowsEditor)		Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.navyGunshipWar");
			}
 
		}
		else
		{
			GUI.DrawTexture( new Rect( 0,0,SW,SH),texBG);
			GUI.DrawTexture(new Rect(0.2f * SW, 0.2f * SH, 0.6f * SW, 0.6f * SH),bgQuit);	
			// With SW=1000 and SH=500, the Quit button sits at (270, 300, 130, 75) and No sits at
			// (600, 300, 130, 75).
			if (GUI.Button( new Rect(SW * 0.27f,SH * 0.3f + SH * 0.3f,SW * 0.13f,SH * 0.15f),string.Empty, texQuit)) 	Application.Quit();
			
			if (GUI.Button( new Rect(SW * 0.3f + SW * 0.3f,SH * 0.3f + SH * 0.3f,SW * 0.13f,SH * 0.15f),string.Empty, texNo)) isQuit = false;
		}		
	}
	
	 /// <summary>
	 /// Hover and active share one selector texture per button. The untyped Resources.Load results
	 /// are cast to Texture2D.
	 /// </summary>
	 public virtual void LoadMyResources(){
		mainMenuBtnBG =	(Texture2D)Resources.Load( "buttonsBg" , typeof(Texture2D) );
		
		PlayBtn.normal.background = (Texture2D)Resources.Load( "Play_Btn");
		PlayBtn.hover.background = (Texture2D)Resources.Load("start-selector");
		PlayBtn.active.background = (Texture2D)Resources.Load("start-selector");
		
		musicOnText.normal.background = (Texture2D)Resources.Load( "Music_On_Btn");
		musicOffText.normal.background = (Texture2D)Resources.Load( "Music_Off_Btn");
		texShare.normal.background =(Texture2D) Resources.Load("rating");
		texShare.active.background = (Texture2D)Resources.Load("rating-selector");
		texShare.hover.background = (Texture2D)Resources.Load("rating-selector");
		texApp.normal.background = (Texture2D)Resources.Load("more_apps_btn");
		texApp.hover.background = (Texture2D)Resources.Load("more-game-selector");
		texApp.active.background = (Texture2D)Resources.Load("more-game-selector");
		
		
		texSoundOn.normal.background =(Texture2D) Resources.Load("Sound_On_Btn");
		texSoundOff.normal.background =(Texture2D) Resources.Load("Sound_Off_Btn");	
		bgQuit = (Texture2D)Resources.Load( "texQuit" , typeof(Texture2D) );		
		texBG  =(Texture2D) Resources.Load("texBG" , typeof(Texture) );
		texQuit.normal.background = (Texture2D)Resources.Load("exit");
		texQuit.hover.background = (Texture2D)Resources.Load("exit-selector");
		texQuit.active.background = (Texture2D)Resources.Load("exit-selector");
		texNo.normal.background = (Texture2D)Resources.Load("no");
		texNo.hover.background = (Texture2D)Resources.Load("no-selector");
		texNo.active.background = (Texture2D)Resources.Load("no-selector");
				
	}
	
	 public virtual IEnumerator Load() {
		// This shows the large handheld activity indicator, then ends after a single zero-second
		// wait. It does not stop the indicator itself.
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0);
	}
	
	 public virtual void Main() {
	}
}
