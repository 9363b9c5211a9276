/*
 * Counts Seconds down once per elapsed second while the static timestop is true, and shows each
 * value before it is decremented. When the count reaches -2, it pauses audio, hides the controls
 * and track, shows GameOver and, 0.2 seconds later, calls the ad manager if a network is
 * reachable.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameTime : MonoBehaviour
{
	private bool Unity_Ad;
	private bool Ad_Check;
	public int Seconds = 5;
	public GameObject ControlButtons;

	public GameObject Track1;
	public GameObject Track_Env;

	public Text DisplayTime;

	public static bool timestop;

	public GameObject GameOver;
	public float at;
	private float differences;
	public bool showgui;

	private bool CheckSound;
	private bool OnlyOnce;
	private bool Ads;
	void Start()
	{
		Ads = true;
		CheckSound = true;
		OnlyOnce=true;
		Unity_Ad = true;
		Time.timeScale = 1;
		timestop = true;
	}

	void Update () {

		at += Time.deltaTime;
		if (at >= 1 && timestop) 
		{
			DisplayTime.text = formatTime();
			// With the default of 5, the text reads "00:05" after the first second, and the
			// game-over branch runs on the seventh tick, about seven seconds in.
			Seconds--;
			at = 0;
		}
		if (Seconds == -2 && CheckSound) 
		{
			AudioListener.pause = true;		
			ControlButtons.SetActive (false);
			GameOver.SetActive (true);
			Track1.SetActive (false);
			Track_Env.SetActive (false);
			Invoke ("ShowAds", 0.2f);
			CheckSound = false;
		}

	}

	string formatTime()
	{
		int minutes = Seconds / 60;
		int seconds = Seconds % 60;
		return minutes.ToString("D2") + ":" + seconds.ToString("D2");
	}
	void ShowAds()
	{
		if (Application.internetReachability == NetworkReachability.NotReachable) {
		} else {
			GambitAdsManager.Instance.ShowLargeAdmobBanner ();	
			GambitAdsManager.Instance.UnityAdmob();	
		}
	}

}
