/*
 * Shows Dot1 at start; each frame schedules T1, which swaps Dot1 for Dot2 after 0.2 seconds.
 */
using UnityEngine;

public class Dots : MonoBehaviour {
    public GameObject Dot1;
    public GameObject Dot2;


    void Start() {
        Dot1.SetActive(true);
    }

    // Update is called once per frame
    void Update() {
        Invoke("T1", 0.2f);
    }

    void T1() {
        Dot1.SetActive(false);
        Dot2.SetActive(true);
    }
}
