// Replacement for the car-controller asset (the RCC_* classes): only the members the game's scripts use.
// The asset's driving, steering and AI are not rebuilt; the scripts set these values and switch the
// controllers on and off.
using System.Collections.Generic;
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    public float maxspeed;
    public float steerAngle;
    public float highspeedsteerAngle;
}

public class RCC_AICarController : MonoBehaviour
{
}

/// <summary>An on-screen pedal or button of the car's controls.</summary>
public class RCC_UIController : MonoBehaviour
{
    public bool pressing;
}

public class RCC_AIWaypointsContainer : MonoBehaviour
{
    public List<Transform> waypoints = new List<Transform>();
}
