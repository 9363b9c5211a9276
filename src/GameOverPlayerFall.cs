/*
 * Two seconds after the player enters this trigger, calls the ad manager, hides both cars, shows
 * GameOver and pauses audio. Later entries repeat all of this except the ads.
 */
using UnityEngine;

public class GameOverPlayerFall : MonoBehaviour {

	// Use this for initialization
	public GameObject Player_Car;
	public GameObject Enemy_Car;

	public GameObject GameOver;

	private bool CheckAds;
	void Start () {
		CheckAds = true;
	}
	void OnTriggerEnter(Collider col){

		if (col.gameObject.tag == "Player") {
			Invoke ("T1", 2);
		}
	}
	void T1()
	{
		if (CheckAds) {
			GambitAdsManager.Instance.ShowLargeAdmobBanner ();	
			GambitAdsManager.Instance.UnityAdmob ();	
			CheckAds = false;
		}
		Player_Car.SetActive (false);
		Enemy_Car.SetActive (false);
		GameOver.SetActive (true);
		AudioListener.pause = true;
	}
}
