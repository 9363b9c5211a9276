/*
 * Each physics step casts a ray forward up to RayCastValue units on layerMask and holds KEY's UI
 * control pressed while it hits. Update then sets Car's steering angles from static flags shared
 * by every instance and by RightPress.
 */
using UnityEngine;

public class Raycast_L : MonoBehaviour
{
    public float RayCastValue;
    public GameObject Car;
    public GameObject KEY;
    public static bool Check_Right1;
    public static bool Check_Right2;
    public static bool Check_Right3;
    public float S_Angle_A;
    public float S_Angle_B;
    public static bool Steer_Speed;
    public LayerMask layerMask;

    void FixedUpdate()
    {
        Vector3 fwd = transform.TransformDirection(Vector3.forward);
        Debug.DrawRay(transform.position, transform.TransformDirection(Vector3.forward) * RayCastValue, Color.white);
        // A hit sets Steer_Speed and clears Check_Right3; a miss does the reverse, so the two
        // always disagree after a step.
        if (Physics.Raycast(transform.position, fwd, RayCastValue, layerMask))
        {
            KEY.GetComponent<RCC_UIController>().pressing = true;
            Steer_Speed = true;
            Check_Right3 = false;
        }
        else
        {
            Steer_Speed = false;
            Check_Right3 = true;
            KEY.GetComponent<RCC_UIController>().pressing = false;
        }
    }

    void Update()
    {
        if (Steer_Speed)
        {
            Car.GetComponent<RCC_CarControllerV3>().steerAngle = S_Angle_A;
            Car.GetComponent<RCC_CarControllerV3>().highspeedsteerAngle = S_Angle_B;
        }
        // After RightPress.Out (Right1 true, Right2 false, Right3 true) with no hit, both angles
        // are forced to 40; after RightPress.In, Right2 true clears Right1 on the next frame.
        if (Check_Right1)
        {
            if (Check_Right2)
            {
                Check_Right1 = false;
            }
            if (Check_Right3)
            {
                Steer_Speed = false;
                Car.GetComponent<RCC_CarControllerV3>().steerAngle = 40;
                Car.GetComponent<RCC_CarControllerV3>().highspeedsteerAngle = 40;
            }
        }
    }
}
