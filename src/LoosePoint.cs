/*
 * Start places the referenced Transform once at the local position and local Euler rotation set in
 * the inspector, and nothing here moves it afterwards because Update is empty.
 */
using UnityEngine;

public class LoosePoint : MonoBehaviour
{
    public Transform Object;
    public float Position_X;
    public float Position_Y;
    public float Position_Z;
    public float Rotation_X;
    public float Rotation_Y;
    public float Rotation_Z;
     
    void Start()
    {
        Object.transform.localPosition = new Vector3(Position_X,Position_Y,Position_Z);
        Object.transform.localEulerAngles = new Vector3(Rotation_X,Rotation_Y,Rotation_Z);
    }
    
    void Update()
    {
        
    }
}
