/*
 * Plays a click by enabling the Sound object, then disables it 0.3 seconds later.
 */
using UnityEngine;

public class ClickSound : MonoBehaviour {
    public GameObject Sound;

    public void Click() {
        Sound.SetActive(true);
        Invoke("T1", 0.3f);
    }
    void T1() {
        Sound.SetActive(false);
    }
}
