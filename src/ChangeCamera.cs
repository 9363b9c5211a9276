/*
 * Toggles between the RCC camera and five alternative camera objects each time C_Camera is called,
 * and publishes which view is live through the static ButtonsCode.CheckCam flag.
 */
using UnityEngine;

public class ChangeCamera : MonoBehaviour {
    public GameObject RCCCamera;
    public GameObject[] Camera;

    /// <summary>
    /// Toggle state, starting at 0: 0 means the RCC camera is live and the next call switches to
    /// the alternates; 1 means the alternates are live and the next call switches back.
    /// </summary>
    int count;
    // Use this for initialization
    void Start() {

    }
    public void C_Camera() {
        if (count == 0) {
            ButtonsCode.CheckCam = false;
            RCCCamera.GetComponent<Camera>().enabled = false;
            Camera[0].SetActive(true);
            Camera[1].SetActive(true);
            Camera[2].SetActive(true);
            Camera[3].SetActive(true);
            Camera[4].SetActive(true);

            count++;
        }
        else if (count == 1) {
            ButtonsCode.CheckCam = true;
            RCCCamera.GetComponent<Camera>().enabled = true;
            Camera[0].SetActive(false);
            Camera[1].SetActive(false);
            Camera[2].SetActive(false);
            Camera[3].SetActive(false);
            Camera[4].SetActive(false);
            count = 0;
        }
    }
}
