/*
 * Shows the L and R objects while the Player is inside this trigger and hides them one second
 * after it leaves; both start hidden half a second after Start.
 */
using UnityEngine;


public class RayCastONOFF : MonoBehaviour {
    public GameObject L, R;
    void Start () {
        Invoke("T1", 0.5f);
	}

    void T1()
    {
        L.SetActive(false);
        R.SetActive(false);
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            // Re-entering within that second cancels the pending hide, so L and R stay on.
            CancelInvoke("T2");
            L.SetActive(true);
            R.SetActive(true);
        }
        
    }
    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {

            Invoke("T2", 1f);
        }
        
    }

    void T2()
    {
        L.SetActive(false);
        R.SetActive(false);
       
    }
}
