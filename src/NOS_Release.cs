/*
 * When a Player enters this trigger, this hides Nitro1 and shows Nitro2 in its place.
 */
using UnityEngine;

public class NOS_Release : MonoBehaviour { 
    public GameObject Nitro1;
    public GameObject Nitro2;
    void OnTriggerEnter (Collider col) {
        if (col.gameObject.tag == "Player") {
            Nitro1.SetActive(false);
            Nitro2.SetActive(true);
        }
    }
}
