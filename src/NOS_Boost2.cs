/*
 * Boost_Out sets pressing on both UI controllers, clears the static Check_NOS_Speed flag and shows
 * Start_, then swaps it for End_ one second later. Boost_In releases the nitro controller, hides
 * both objects and sets the flag again.
 */
using UnityEngine;

public class NOS_Boost2 : MonoBehaviour
{
    public GameObject Race;
    public GameObject Nos;
    public GameObject Start_;
    public GameObject End_;
    private bool CheckBoost;
    // Start is called before the first frame update
    void Start()
    {
        CheckBoost = true;
    }

    public void Boost_In () {
        CheckBoost = true;
        // Only the nitro controller is released here, so the pressing flag on Race stays true.
        Nos.GetComponent<RCC_UIController>().pressing = false;
        Start_.SetActive(false);
        End_.SetActive(false);
        Press_Gas_Brake.Check_NOS_Speed = true;
    }

    public void Boost_Out () {
        Race.GetComponent<RCC_UIController>().pressing = true;
        Nos.GetComponent<RCC_UIController>().pressing = true;
        Press_Gas_Brake.Check_NOS_Speed = false;
        if (CheckBoost) {
            Start_.SetActive(true);
            Invoke("T1",1f);
        }
    }

    void T1 () {
        Start_.SetActive(false);
        End_.SetActive(true);
    }
}
