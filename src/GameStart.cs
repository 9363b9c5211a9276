/*
 * Runs the race start sequence by chaining delayed calls. Start turns on the camera and countdown
 * and schedules AI_Check at 0.1 s and T1 at 4 s. AI_Check activates the first lap marker, the four
 * AI cars and the player car. T1 logs an analytics event and schedules T2 and T3, which land at
 * 5.5 s and 9 s. T2 releases the cars, holds gas and NOS, sets the AI speeds and switches the
 * camera. T3 releases the pedals and hands boosting to NOS_Boost, and Boost_ON follows at 9.5 s.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class GameStart : MonoBehaviour
{

    public GameObject[] NOS_Effect;
    public GameObject Gas;
    public GameObject NOS;
    public GameObject NOS_Script;
    public GameObject Car;
    public GameObject Start321;
    public GameObject G_Time;

    public GameObject RccCamera;
    public GameObject RccCamera_Camera;
    public GameObject MapCamera;
    public GameObject Control;
    public GameObject[] AICars;
    public GameObject[] Laps;
    public float AICars_Speed1;
    public float AICars_Speed2;
    public float AICars_Speed3;
    public float AICars_Speed4;

    bool Check;

    /// <summary>
    /// Static flag reset to true on each Start. T3 turns off the NOS effects, enables NOS_Boost and
    /// releases Gas only while it is still true, so clearing it before T3 runs skips that step.
    /// </summary>
    public static bool CarBoost;

    public GameObject Next;
    // Use this for initialization
    void Start()
    {
        CarBoost = true;

        RccCamera.SetActive(true);
        Start321.SetActive(true);

        // Invoke delays use scaled time, so this makes the 0.1 s and 4 s delays run in real
        // seconds even if timeScale was changed before the scene loaded.
        Time.timeScale = 1f;
        Invoke("T1", 4f);

        Invoke("AI_Check", 0.1f);
    }
    void AI_Check()
    {
        Time.timeScale = 1f;
        Laps[0].SetActive(true);
        Laps[1].SetActive(false);
        AICars[0].SetActive(true);
        AICars[1].SetActive(true);
        AICars[2].SetActive(true);
        AICars[3].SetActive(true);
        Car.SetActive(true);
    }
    void T1()
    {
        // The event name is fixed, and the level comes from the CLevel pref, which reads as 0 when
        // unset.
        string myEvent = "level_start_V28";

        Analytics.CustomEvent(myEvent, new Dictionary<string, object>
            {
                { "level_index", PlayerPrefs.GetInt("CLevel") },
                    });
        Check = true;
        Invoke("T2", 1.5f);
        Invoke("T3", 5);
    }
    void T3()
    {
        
        if (CarBoost)
        {
            NOS_Effect[0].SetActive(false);
            NOS_Effect[1].SetActive(false);
            NOS_Effect[2].SetActive(false);
            NOS_Effect[3].SetActive(false);
            NOS_Effect[4].SetActive(false);
            NOS_Script.GetComponent<NOS_Boost>().enabled = true;
            Gas.GetComponent<RCC_UIController>().pressing = false;

        }

        // NOS is released on every path, but Gas only when CarBoost is set.
        NOS.GetComponent<RCC_UIController>().pressing = false;

    }
    void T2()
    {
        MapCamera.SetActive(true);
        Control.SetActive(true);
        NOS_Effect[0].SetActive(true);
        NOS_Effect[1].SetActive(true);
        NOS_Effect[2].SetActive(true);
        NOS_Effect[3].SetActive(true);
        NOS_Effect[4].SetActive(true);
        // Clearing isKinematic hands the player car to physics so it can move.
        Car.GetComponent<Rigidbody>().isKinematic = false;
        G_Time.SetActive(true);
        Next.SetActive(true);
        // Holding gas and NOS from code gives a launch that lasts until T3 releases them 3.5 s
        // later (T2 runs 1.5 s after T1, and T3 runs 5 s after T1).
        Gas.GetComponent<RCC_UIController>().pressing = true;
        NOS.GetComponent<RCC_UIController>().pressing = true;
        // Each AI car gets its own speed from the inspector before its controllers are enabled.
        AICars[0].GetComponent<RCC_CarControllerV3>().maxspeed = AICars_Speed1;
        AICars[1].GetComponent<RCC_CarControllerV3>().maxspeed = AICars_Speed2;
        AICars[2].GetComponent<RCC_CarControllerV3>().maxspeed = AICars_Speed3;
        AICars[3].GetComponent<RCC_CarControllerV3>().maxspeed = AICars_Speed4;
        AICars[0].GetComponent<RCC_CarControllerV3>().enabled = true;
        AICars[1].GetComponent<RCC_CarControllerV3>().enabled = true;
        AICars[2].GetComponent<RCC_CarControllerV3>().enabled = true;
        AICars[3].GetComponent<RCC_CarControllerV3>().enabled = true;

        AICars[0].GetComponent<RCC_AICarController>().enabled = true;
        AICars[1].GetComponent<RCC_AICarController>().enabled = true;
        AICars[2].GetComponent<RCC_AICarController>().enabled = true;
        AICars[3].GetComponent<RCC_AICarController>().enabled = true;
        Invoke("Boost_ON", 4);
        Invoke("CameraShift", 0f);

    }
    void CameraShift()
    {
        Start321.SetActive(false);

        // Hides the countdown and turns on the RCC camera's Camera component and object.
        RccCamera_Camera.GetComponent<Camera>().enabled = true;
        RccCamera.SetActive(true);


    }
    void CameraShift2()
    {

    }
    void Boost_ON()
    {
        // Runs 4 s after T2, or 0.5 s after T3.
        Press_Gas_Brake.BoostEffect = true;
    }
}
