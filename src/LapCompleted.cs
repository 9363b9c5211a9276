/*
 * After a Player enters this trigger, this waits Time seconds, then re-activates three checkpoint
 * objects and leaves only the third lap object shown.
 */
using UnityEngine;

public class LapCompleted : MonoBehaviour {
    public GameObject Lap_Point;
    public GameObject[] CheckCollider2;
    public GameObject[] Laps;
    public float Time;

    void Start () {
        Laps[0].SetActive(false);
        Laps[1].SetActive(true);
    }

    void OnTriggerEnter(Collider col) {
        if (col.gameObject.tag == "Player") {
            Invoke("T1",Time);
            // Turning off the collider stops later entries from scheduling T1 again.
            GetComponent<BoxCollider>().enabled = false;
        }
    }

    void T1() {
        CheckCollider2[0].SetActive(true);
        CheckCollider2[1].SetActive(true);
        CheckCollider2[2].SetActive(true);
        Laps[0].SetActive(false);
        Laps[1].SetActive(true);
        Laps[1].SetActive(false);
        Laps[2].SetActive(true);
    }
}
