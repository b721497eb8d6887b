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
		
		
		// A tap requests the menu load once, in place of the timer.
		if (Input.GetKeyDown (KeyCode.Mouse0))
		{
			CancelInvoke ("loadMenuLevel");
			loadMenuLevel();
		}
		if (Input.GetKey (KeyCode.Escape))
		{
			Application.Quit ();
		}
		
	}
	
}
