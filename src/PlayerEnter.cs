/*
 * Widens Cam_Far's draw distance to 1000 while a Player-tagged collider is inside this trigger; on
 * exit, cuts it to 250 and activates City1 and City2.
 */
using UnityEngine;

public class PlayerEnter : MonoBehaviour {

    public GameObject Cam_Far, City1, City2;

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            Cam_Far.GetComponent<Camera>().farClipPlane = 1000f;
        }
    }

    private void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            Cam_Far.GetComponent<Camera>().farClipPlane = 250f;
            // Nothing here deactivates the cities, so they stay active after later entries.
            City1.SetActive(true);
            City2.SetActive(true);
        }
    }
}
