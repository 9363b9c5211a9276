/*
 * Runs the lose sequence when the player enters this trigger. After 0.5 seconds, the map camera
 * and controls hide and YouLose shows. Three seconds later, audio pauses, the car and track hide,
 * GameOver replaces YouLose, and DestroyEnemy.Enemy is raised. About 0.2 seconds after that,
 * ShowAds sets the time scale to zero and calls the ad manager when a network is reachable.
 */
using UnityEngine;

public class LosePoint : MonoBehaviour {
	public GameObject Track1;
	public GameObject Track_Env;
	public GameObject MapCamera;
	public GameObject Prado;
	public GameObject Lose_Point;
	public GameObject ControlPannel;
	public GameObject YouLose;
	public GameObject GameOver;
	private bool Ads;
	void Start()
	{
		Ads = true;
	}
	void OnTriggerEnter(Collider col){

		if (col.gameObject.tag == "Player") {
			Lose_Point.GetComponent<BoxCollider> ().enabled = false;
			Invoke ("T1", 0.5f);
		}
	}
	void T1()
	{
		MapCamera.SetActive (false);
		ControlPannel.SetActive (false);
		YouLose.SetActive (true);
		Invoke ("T2", 3f);
	}
	void T2()
	{
		DestroyEnemy.Enemy = true;
		AudioListener.pause = true;
		Prado.SetActive (false);
		Track1.SetActive (false);
		Track_Env.SetActive (false);
		GameOver.SetActive (true);
		YouLose.SetActive (false);
		Invoke ("ShowAds", 0.2f);
	}
	void ShowAds()
	{
		Time.timeScale = 0;
		if (Application.internetReachability == NetworkReachability.NotReachable) {
		} else {
			GambitAdsManager.Instance.ShowLargeAdmobBanner ();	
			GambitAdsManager.Instance.UnityAdmob();	
		}
	}

}
