/*
 * Stores 1 under the PlayerPrefs key named by Key when a Player-tagged collider enters this
 * trigger.
 */
using UnityEngine;

public class PlayerPref1 : MonoBehaviour {

    public string Key;
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
            {
                PlayerPrefs.SetInt(Key, 1);
            }
        

    }
}
