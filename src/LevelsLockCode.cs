/*
 * Shows level-unlock progress on the level-select screen. Each scan resets Count_Challenges,
 * counts which of the saved keys Lock2 to Lock10 equal 1, and hides the lock object for each one
 * found. It then sets the counter text, the matching Glow entry and the scrollbar position from
 * the count. Update scans while checkLevels is true, and the T1 it schedules clears that flag. So
 * a scan runs when the screen opens and again on every frame that UnLock_AllLevels is 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelsLockCode : MonoBehaviour {
	// Use this for initialization
	public Scrollbar ScrollBar;
	public Text CountChallenges;
	public GameObject Lock2;
	public GameObject Lock3;
	public GameObject Lock4;
	public GameObject Lock5;
	public GameObject Lock6;
	public GameObject Lock7;
	public GameObject Lock8;
	public GameObject Lock9;
	public GameObject Lock10;
	public GameObject Unlock_AllLevels;
	public GameObject Unlock_AllLevelsGlow;
	public GameObject[] Glow;

	private bool checkLevels;

	void Start () {
		checkLevels = true;
		PlayerPrefs.DeleteKey ("Count_Challenges");
	}

	void Update()
	{
		// When UnLock_AllLevels is 1, both unlock buttons are hidden and checkLevels is set again,
		// so the count is rebuilt from the Lock keys every frame.
		if (PlayerPrefs.GetInt ("UnLock_AllLevels") == 1) {
			Unlock_AllLevels.SetActive (false);
			Unlock_AllLevelsGlow.SetActive (false);
			checkLevels = true;
		}
		if (checkLevels) {
			// Deleting the key first makes each scan count up from zero, because GetInt returns 0
			// for a missing key; without this, the count would grow on every pass.
			PlayerPrefs.DeleteKey ("Count_Challenges");
			// Nine keys are checked, so a scan gives a count from 0 to 9.
			if (PlayerPrefs.GetInt ("Lock2") == 1) {
				PlayerPrefs.SetInt ("Count_Challenges", PlayerPrefs.GetInt ("Count_Challenges") + 1);
				Lock2.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("Lock3") == 1) {
				PlayerPrefs.SetInt ("Count_Challenges", PlayerPrefs.GetInt ("Count_Challenges") + 1);
				Lock3.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("Lock4") == 1) {
				PlayerPrefs.SetInt ("Count_Challenges", PlayerPrefs.GetInt ("Count_Challenges") + 1);
				Lock4.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("Lock5") == 1) {
				PlayerPrefs.SetInt ("Count_Challenges", PlayerPrefs.GetInt ("Count_Challenges") + 1);
				Lock5.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("Lock6") == 1) {
				PlayerPrefs.SetInt ("Count_Challenges", PlayerPrefs.GetInt ("Count_Challenges") + 1);
				Lock6.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("Lock7") == 1) {
				PlayerPrefs.SetInt ("Count_Challenges", PlayerPrefs.GetInt ("Count_Challenges") + 1);
				Lock7.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("Lock8") == 1) {
				PlayerPrefs.SetInt ("Count_Challenges", PlayerPrefs.GetInt ("Count_Challenges") + 1);
				Lock8.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("Lock9") == 1) {
				PlayerPrefs.SetInt ("Count_Challenges", PlayerPrefs.GetInt ("Count_Challenges") + 1);
				Lock9.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("Lock10") == 1) {
				PlayerPrefs.SetInt ("Count_Challenges", PlayerPrefs.GetInt ("Count_Challenges") + 1);
				Lock10.SetActive (false);
			}

			// For example, with Lock2, Lock3 and Lock4 at 1, the count is 3: "3" shows, Glow[3]
			// turns on and the scrollbar moves to 0.429. Glow needs at least ten entries, and
			// entries are only switched on here, never off.
			if (PlayerPrefs.GetInt ("Count_Challenges") == 0) {
				CountChallenges.text = "0";
				Glow [0].SetActive (true);
				ScrollBar.value = 0.0f;
			} else if (PlayerPrefs.GetInt ("Count_Challenges") == 1) {
				Glow [1].SetActive (true);
				CountChallenges.text = "1";
				ScrollBar.value = 0.12f;
			} else if (PlayerPrefs.GetInt ("Count_Challenges") == 2) {
				Glow [2].SetActive (true);
				CountChallenges.text = "2";
				ScrollBar.value = 0.326f;
			} else if (PlayerPrefs.GetInt ("Count_Challenges") == 3) {
				Glow [3].SetActive (true);
				CountChallenges.text = "3";
				ScrollBar.value = 0.429f;
			} else if (PlayerPrefs.GetInt ("Count_Challenges") == 4) {
				Glow [4].SetActive (true);
				CountChallenges.text = "4";
				ScrollBar.value = 0.635f;
			} else if (PlayerPrefs.GetInt ("Count_Challenges") == 5) {
				Glow [5].SetActive (true);
				CountChallenges.text = "5";
				ScrollBar.value = 0.738f;
			} else if (PlayerPrefs.GetInt ("Count_Challenges") == 6) {
				Glow [6].SetActive (true);
				CountChallenges.text = "6";
				ScrollBar.value = 0.953f;
			} else if (PlayerPrefs.GetInt ("Count_Challenges") == 7) {
				Glow [7].SetActive (true);
				CountChallenges.text = "7";
				ScrollBar.value = 1.0f;
			} else if (PlayerPrefs.GetInt ("Count_Challenges") == 8) {
				Glow [8].SetActive (true);
				CountChallenges.text = "8";
				ScrollBar.value = 1.0f;
			} else if (PlayerPrefs.GetInt ("Count_Challenges") == 9) {
				Glow [9].SetActive (true);
				CountChallenges.text = "9";
				ScrollBar.value = 1.0f;
			} else
				CountChallenges.text = "10";

		}

		// T1 is scheduled on every frame, and each call only clears checkLevels.
		Invoke ("T1", 0f);
	}
	void T1()
	{
		checkLevels = false;
	}
	
}
