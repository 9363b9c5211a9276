/*
 * Picks which level to show in the scene: for the first seconds after Start, Update reads the
 * CLevel value that NextCode stored, activates the matching Lev object out of ten, deactivates the
 * other nine, and switches audio from AudioListener1 to AudioListener2. The per-frame check stops
 * once T11 clears Check_Level, about two seconds after the first Update. The static Cam is set
 * true at Start and is not otherwise touched here.
 */
using UnityEngine;
public class RestartCode : MonoBehaviour {
    /// <summary>
    /// Holders of AudioListener components; every recognised level disables the first and enables
    /// the second, so one listener stays active.
    /// </summary>
    public GameObject AudioListener1;
    public GameObject AudioListener2;
    /// <summary>
    /// Level roots indexed by CLevel: value n activates Lev n.
    /// </summary>
    public GameObject Lev1, Lev2, Lev3, Lev4, Lev5, Lev6, Lev7, Lev8, Lev9, Lev10;
    /// <summary>
    /// Gate for the selection in Update; true from Start until T11 runs.
    /// </summary>
    bool Check_Level;
    public static bool Cam;

	void Start () 
    {
        // Cam is set true again whenever this component starts, such as on each load of its scene.
        Cam = true;
        Check_Level = true;
	}
    void T1()
    {

    }
    void Update () 
    {
        // The selection is reapplied on every frame while the gate is open, so each Lev object is
        // put back in the chosen state if something toggles it during those two seconds.
        if (Check_Level)
        {
            // PlayerPrefs.GetInt returns 0 when CLevel was never set; 0 or any value outside 1 to
            // 10 matches no branch, so all ten objects and both listeners keep their scene state
            // and only the timer below runs.
            if (PlayerPrefs.GetInt("CLevel") == 1)
            {
                // Only one AudioListener is kept enabled, since Unity expects a single active
                // listener in a scene.
                AudioListener1.GetComponent<AudioListener>().enabled = false;
                AudioListener2.GetComponent<AudioListener>().enabled = true;
                // Each branch turns on exactly one Lev object and turns the other nine off.
                Lev1.gameObject.SetActive(true);
                Lev2.gameObject.SetActive(false);
                Lev3.gameObject.SetActive(false);
                Lev4.gameObject.SetActive(false);
                Lev5.gameObject.SetActive(false);
                Lev6.gameObject.SetActive(false);
                Lev7.gameObject.SetActive(false);
                Lev8.gameObject.SetActive(false);
                Lev9.gameObject.SetActive(false);
                Lev10.gameObject.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("CLevel") == 2)
            {
                // CLevel 2 is what NextCode.N1 stores, so the first level button opens Lev2.
                AudioListener1.GetComponent<AudioListener>().enabled = false;
                AudioListener2.GetComponent<AudioListener>().enabled = true;
                Lev1.gameObject.SetActive(false);
                Lev2.gameObject.SetActive(true);
                Lev3.gameObject.SetActive(false);
                Lev4.gameObject.SetActive(false);
                Lev5.gameObject.SetActive(false);
                Lev6.gameObject.SetActive(false);
                Lev7.gameObject.SetActive(false);
                Lev8.gameObject.SetActive(false);
                Lev9.gameObject.SetActive(false);
                Lev10.gameObject.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("CLevel") == 3)
            {
                AudioListener1.GetComponent<AudioListener>().enabled = false;
                AudioListener2.GetComponent<AudioListener>().enabled = true;
                Lev1.gameObject.SetActive(false);
                Lev2.gameObject.SetActive(false);
                Lev3.gameObject.SetActive(true);
                Lev4.gameObject.SetActive(false);
                Lev5.gameObject.SetActive(false);
                Lev6.gameObject.SetActive(false);
                Lev7.gameObject.SetActive(false);
                Lev8.gameObject.SetActive(false);
                Lev9.gameObject.SetActive(false);
                Lev10.gameObject.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("CLevel") == 4)
            {
                AudioListener1.GetComponent<AudioListener>().enabled = false;
                AudioListener2.GetComponent<AudioListener>().enabled = true;
                Lev1.gameObject.SetActive(false);
                Lev2.gameObject.SetActive(false);
                Lev3.gameObject.SetActive(false);
                Lev4.gameObject.SetActive(true);
                Lev5.gameObject.SetActive(false);
                Lev6.gameObject.SetActive(false);
                Lev7.gameObject.SetActive(false);
                Lev8.gameObject.SetActive(false);
                Lev9.gameObject.SetActive(false);
                Lev10.gameObject.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("CLevel") == 5)
            {
                AudioListener1.GetComponent<AudioListener>().enabled = false;
                AudioListener2.GetComponent<AudioListener>().enabled = true;
                Lev1.gameObject.SetActive(false);
                Lev2.gameObject.SetActive(false);
                Lev3.gameObject.SetActive(false);
                Lev4.gameObject.SetActive(false);
                Lev5.gameObject.SetActive(true);
                Lev6.gameObject.SetActive(false);
                Lev7.gameObject.SetActive(false);
                Lev8.gameObject.SetActive(false);
                Lev9.gameObject.SetActive(false);
                Lev10.gameObject.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("CLevel") == 6)
            {
                AudioListener1.GetComponent<AudioListener>().enabled = false;
                AudioListener2.GetComponent<AudioListener>().enabled = true;
                Lev1.gameObject.SetActive(false);
                Lev2.gameObject.SetActive(false);
                Lev3.gameObject.SetActive(false);
                Lev4.gameObject.SetActive(false);
                Lev5.gameObject.SetActive(false);
                Lev6.gameObject.SetActive(true);
                Lev7.gameObject.SetActive(false);
                Lev8.gameObject.SetActive(false);
                Lev9.gameObject.SetActive(false);
                Lev10.gameObject.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("CLevel") == 7)
            {
                AudioListener1.GetComponent<AudioListener>().enabled = false;
                AudioListener2.GetComponent<AudioListener>().enabled = true;
                Lev1.gameObject.SetActive(false);
                Lev2.gameObject.SetActive(false);
                Lev3.gameObject.SetActive(false);
                Lev4.gameObject.SetActive(false);
                Lev5.gameObject.SetActive(false);
                Lev6.gameObject.SetActive(false);
                Lev7.gameObject.SetActive(true);
                Lev8.gameObject.SetActive(false);
                Lev9.gameObject.SetActive(false);
                Lev10.gameObject.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("CLevel") == 8)
            {
                AudioListener1.GetComponent<AudioListener>().enabled = false;
                AudioListener2.GetComponent<AudioListener>().enabled = true;
                Lev1.gameObject.SetActive(false);
                Lev2.gameObject.SetActive(false);
                Lev3.gameObject.SetActive(false);
                Lev4.gameObject.SetActive(false);
                Lev5.gameObject.SetActive(false);
                Lev6.gameObject.SetActive(false);
                Lev7.gameObject.SetActive(false);
                Lev8.gameObject.SetActive(true);
                Lev9.gameObject.SetActive(false);
                Lev10.gameObject.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("CLevel") == 9)
            {
                AudioListener1.GetComponent<AudioListener>().enabled = false;
                AudioListener2.GetComponent<AudioListener>().enabled = true;
                Lev1.gameObject.SetActive(false);
                Lev2.gameObject.SetActive(false);
                Lev3.gameObject.SetActive(false);
                Lev4.gameObject.SetActive(false);
                Lev5.gameObject.SetActive(false);
                Lev6.gameObject.SetActive(false);
                Lev7.gameObject.SetActive(false);
                Lev8.gameObject.SetActive(false);
                Lev9.gameObject.SetActive(true);
                Lev10.gameObject.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("CLevel") == 10)
            {
                // CLevel 10 comes from NextCode.N9; N10 stores 1, which the first branch maps to
                // Lev1.
                AudioListener1.GetComponent<AudioListener>().enabled = false;
                AudioListener2.GetComponent<AudioListener>().enabled = true;
                Lev1.gameObject.SetActive(false);
                Lev2.gameObject.SetActive(false);
                Lev3.gameObject.SetActive(false);
                Lev4.gameObject.SetActive(false);
                Lev5.gameObject.SetActive(false);
                Lev6.gameObject.SetActive(false);
                Lev7.gameObject.SetActive(false);
                Lev8.gameObject.SetActive(false);
                Lev9.gameObject.SetActive(false);
                Lev10.gameObject.SetActive(true);
            }
            // A fresh two-second Invoke of T11 is queued on each frame the gate is open; the
            // earliest one closes it, and later ones only set the same false value again.
            Invoke("T11", 2f);
        }
    }
    /// <summary>
    /// Ends the level selection by closing the gate; Update then does nothing.
    /// </summary>
    void T11()
    {
        Check_Level = false;
    }
}
