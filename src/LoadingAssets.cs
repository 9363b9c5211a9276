using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadingAssets : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// targetFrameRate is ignored while VSync is on.
		QualitySettings.vSyncCount = 0;  // VSync must be disabled
		Application.targetFrameRate = 60;
		// Undoes the time freeze that LosePoint applies.
		Time.timeScale = 1;
		// These progress keys are reset on every launch, before the first scene loads.
		PlayerPrefs.SetInt ("CLevel", 0);
		PlayerPrefs.SetInt ("Levels", 0);
		PlayerPrefs.SetInt ("Main", 1);
		PlayerPrefs.SetInt ("Restart1", 0);
		Invoke ("T1", 0.1f);
	}
	void T1()
	{
		
		SceneManager.LoadScene("Scene 1");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
