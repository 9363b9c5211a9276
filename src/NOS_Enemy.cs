/*
 * Hides Nitro1 when any object tagged Enemy, Enemy2, Enemy3 or Enemy4 enters this trigger.
 */
using UnityEngine;

public class NOS_Enemy : MonoBehaviour
{
    public GameObject Nitro1;
    void OnTriggerEnter(Collider col) {
        if (col.gameObject.tag == "Enemy" || col.gameObject.tag == "Enemy2" || col.gameObject.tag == "Enemy3" || col.gameObject.tag == "Enemy4") {
            Nitro1.SetActive(false);
        }
    }
}
