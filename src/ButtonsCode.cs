using UnityEngine;

/// <summary>
/// Flags other screens leave for the buttons: CheckCam is false while the extra cameras are live
/// (ChangeCamera), and Check_Levels is set when the level select goes back to the garage.
/// </summary>
public class ButtonsCode : MonoBehaviour {
    public static bool CheckCam;
    public static bool Check_Levels;
}
