using UnityEngine;

public class SpalshScreen : MonoBehaviour {
	public GameObject logo;

	void Start () {
		// The menu opens after two seconds unless a tap opens it sooner.
		Invoke ("loadMenuLevel",2f);
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	void loadMenuLevel(){
	
			Application.LoadLevelAsync ("Menu");
		
	}

	void Update () {
		
		
		// GetKey fires every frame while held, so a held tap can request the menu load repeatedly.
		if (Input.GetKey (KeyCode.Mouse0))
		{
			loadMenuLevel();
		}
		if (Input.GetKey (KeyCode.Escape))
		{
			Application.Quit ();
		}
		
	}
	
}
