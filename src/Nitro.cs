/*
 * Key pushes the assigned vehicle's Rigidbody along this object's forward axis with a 1000
 * acceleration force, once per call.
 */
using UnityEngine;

public class Nitro : MonoBehaviour
{
    public GameObject vehicle;
    public float waitTime;
    private bool isReady = true;

    public void Key()
    {
        Nitrous ();
    }
    void Nitrous()
    {
        isReady = false;
        vehicle.GetComponent<Rigidbody>().AddForce(transform.forward * 1000f, ForceMode.Acceleration);
        isReady = true;
    }
}
