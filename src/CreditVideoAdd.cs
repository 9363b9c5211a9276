/*
 * Rewards a finished rewarded video ad with coins, then keeps a 30-second cooldown before another
 * ad can be shown. Start initializes the ad service with unityID and opens the Ad_Check gate.
 * FiveStarButton or ShowAD closes the gate and shows the ad. On a finished view, AdCallbackHandler
 * adds 250 coins and saves the reward time under "HE". Every frame, TimeCheck measures the time
 * since then and either keeps the gate closed with a countdown or reopens it with "Free".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;
using System.Collections.Generic;
using System;

public class CreditVideoAdd : MonoBehaviour {
	
	public string unityID;
	public AudioClip Click;
	public GameObject spin;
	public GameObject Timer;
	public Text RTime;

	private bool Ad_Check;

	private bool Check;

	private void Start()
	{
		Ad_Check = true;
		UnityEngine.Advertisements.Advertisement.Initialize (unityID);
	}

	public void FiveStarButton()
	{
			if (Ad_Check) {
				AudioSource.PlayClipAtPoint (Click, transform.position);
				Analytics.CustomEvent ("Unity_Video_Ad",new Dictionary<string, object>());
				ShowAD ("rewardedVideo");
			} 
	}

	/// <summary>
	/// Ad_Check is cleared before Show so that repeated taps cannot queue a second ad; only
	/// TimeCheck sets it back to true.
	/// </summary>
	public void ShowAD(string zone = "rewardedVideo")
	{
		if (Ad_Check) {
			Ad_Check=false;
			UnityEngine.Advertisements.ShowOptions options = new UnityEngine.Advertisements.ShowOptions ();
			options.resultCallback = AdCallbackHandler;
			UnityEngine.Advertisements.Advertisement.Show (zone, options);
		}
	}

	private void AdCallbackHandler(UnityEngine.Advertisements.ShowResult result)
	{
		switch(result)
		{
		// Only a finished view pays out; a skipped or failed view only logs, and Ad_Check stays
		// false as ShowAD left it.
		case UnityEngine.Advertisements.ShowResult.Finished:
			PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + 250);
			Check = true;
			// The time is written in the current culture's format, and TimeCheck reads it back
			// with Convert.ToDateTime in the same way.
			PlayerPrefs.SetString ("HE", Convert.ToString (DateTime.Now));
			Timer.SetActive (true);
			break;
		case UnityEngine.Advertisements.ShowResult.Skipped:
			Debug.Log("Ad Skipped");
			break;
		case UnityEngine.Advertisements.ShowResult.Failed:
			Debug.Log("Ad failed");
			break;
		}
	}

	void Update()
	{
		TimeCheck ();
	}

	public void TimeCheck()
	{
		if (PlayerPrefs.HasKey ("HE")) {
			TimeSpan ts = DateTime.Now.Subtract (Convert.ToDateTime (PlayerPrefs.GetString ("HE")));
			if (ts.Minutes > 1) 
			{
				Ad_Check = true;
				spin.SetActive (true);
				PlayerPrefs.DeleteKey ("Check");
				RTime.text = "Free";
			} else if (ts.TotalSeconds < 30) {
				spin.SetActive (false);
				Ad_Check = false;
				Timer.SetActive (true);
				// The cooldown is the first 30 seconds of the whole span. For example, 12 seconds
				// after the reward the text reads "0:18".
				RTime.text = -ts.Minutes + ":" +(30 - ts.Seconds);
			} else {
				Ad_Check = true;
				spin.SetActive (true);
				PlayerPrefs.DeleteKey ("Check");
				RTime.text = "Free";
			}
		}
	}
}
