using UnityEngine;

public class adscontroller : MonoBehaviour 
{
	/// <summary>
	/// Both flags start true, so both adverts are requested on the first frame.
	/// </summary>
	public static bool pauseads=true;
	public static bool gameoverads=true;
	// Use this for initialization
	void Start () 
	{

	}
	 
	// Update is called once per frame
	void Update()
	{
		if(pauseads)
		{
			AdsManager.SharedObject().ShowHeyzapInterstitial();
			// Cleared so each request shows one advert.
			pauseads=false;
		}
		if(gameoverads)
		{
			AdsManager.SharedObject().ShowUnityADS();
			gameoverads=false;
		}
	}
}
