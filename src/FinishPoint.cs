/*
 * Runs the win sequence when the player reaches the finish trigger. Contact pays Score coins once
 * and calls T1, which switches audio listeners, swaps to the end camera and shows YouWin. Four
 * seconds later, T2 reports level_index and deaths to Analytics, pauses audio, hides the car and
 * track, and shows LevelComplete. About 0.2 seconds after that, ShowAds calls the ad manager when
 * a network is reachable and then hides the finish point.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;


public class FinishPoint : MonoBehaviour {
	public int Score;
	public GameObject AudioListener1;
	public GameObject AudioListener2;
	public GameObject RCC_MainCamera;
	public GameObject End_Camera;
	public GameObject Finish_Particle;
	public GameObject Prado;
	public GameObject Finsih_Point;
	public GameObject Track1;
	public GameObject Track_Env;
	public GameObject ControlPannel;
	public GameObject YouWin;
	public GameObject LevelComplete;
	public GameObject MapCamera;
	private bool Ads;
	void Start()
	{
		// This runs on every Start, so the "deaths" value sent in T2 includes the start of the run
		// that wins.
		PlayerPrefs.SetInt ("deathCount", PlayerPrefs.GetInt ("deathCount") + 1);
		Score_Check = true;
		Ads = true;
		count = true;
	}
	private bool count;
	private bool Score_Check;

	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "Player") 
		{
			// Disabling the finish point's collider and clearing Score_Check both stop a second
			// contact from paying coins twice.
			Finsih_Point.GetComponent<BoxCollider> ().enabled = false;
			Finish_Particle.SetActive (true);
			if (Score_Check) 
			{
				PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + Score);
				Score_Check = false;
			}
			Invoke ("T1", 0f);
		}
	}

	void T1()
	{
		AudioListener1.GetComponent<AudioListener> ().enabled = false;
		AudioListener2.GetComponent<AudioListener> ().enabled = true;
		RCC_MainCamera.SetActive (false);
		End_Camera.SetActive (true);
		MapCamera.SetActive (false);
		ControlPannel.SetActive (false);
		YouWin.SetActive (true);
		// Measured from contact, T3 fires at 2 seconds and does nothing, T2 fires at 4 seconds and
		// ShowAds at about 4.2 seconds.
		Invoke ("T2", 4f);
		Invoke ("T3", 2f);
	}
	void T3()
	{
		
	}
	void T2()
	{
		string eventName = "level_complete_V28";
		var eventData = new Dictionary<string, object>();
		eventData.Add ("level_index", PlayerPrefs.GetInt ("CLevel"));
		eventData.Add ("deaths", PlayerPrefs.GetInt ("deathCount"));
		Analytics.CustomEvent (eventName, eventData);
		Finish_Particle.SetActive (false);
		AudioListener.pause = true;
		Prado.SetActive (false);
		LevelComplete.SetActive (true);
		YouWin.SetActive (false);
		Track1.SetActive (false);
		Track_Env.SetActive (false);
		Invoke ("ShowAds", 0.2f);
	}
	void ShowAds()
	{
		if (Application.internetReachability == NetworkReachability.NotReachable) {
		} else {
			GambitAdsManager.Instance.ShowLargeAdmobBanner ();	
			GambitAdsManager.Instance.UnityAdmob();	
		}
		Finsih_Point.SetActive (false);
	}
}
