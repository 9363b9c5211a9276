/*
 * Shows the start-of-level panels at once. After Time seconds it logs a level-start analytics
 * event, shows the controls and timer panel, and hides the start panel.
 */
using System.Collections.Generic;
using UnityEngine.Analytics;
using UnityEngine;

public class StartPannel : MonoBehaviour {
    
	public GameObject Time_Pannel;

	public GameObject Next;
	public GameObject Start_Pannel;
	public GameObject Start_Point;
    public GameObject ControlButtons;
	public float Time;

	void Start () {
	
		Next.SetActive (true);
		Start_Pannel.SetActive (true);
		Start_Point.SetActive (true);
		Invoke ("T1", Time);
	}
	
	void T1(){

        // Runs once, through the Invoke in Start. Controls appear only after the countdown delay.
        string eventName = "level_start_V18";
        Dictionary<string, object> eventValues = new Dictionary<string, object>();
        // CLevel is the level number that SelectLevel.LoadLevel saved; a missing key is sent as 0.
        eventValues.Add("level_index", PlayerPrefs.GetInt("CLevel"));
        Analytics.CustomEvent(eventName, eventValues);

        ControlButtons.SetActive(true);

        Time_Pannel.SetActive (true);

		Start_Pannel.SetActive (false);
	}
	void Update () {
	
	}
}
