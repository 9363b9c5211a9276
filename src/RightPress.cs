/*
 * Button handlers that switch four raycast objects on or off and set the shared static steering
 * flags on Raycast_L.
 */
using UnityEngine;
public class RightPress : MonoBehaviour {

    public GameObject L_Raycast;
    public GameObject R_Raycast;
    public GameObject L2_Raycast;
    public GameObject R2_Raycast;
	
	void Start () {
 
	}
    public void In()
    {
        L_Raycast.SetActive(true);
        R_Raycast.SetActive(true);
        L2_Raycast.SetActive(true);
        R2_Raycast.SetActive(true);

        // Right2 true makes Raycast_L.Update clear Check_Right1 on its next frame.
        Raycast_L.Check_Right1 = true;
        Raycast_L.Check_Right2 = true;
        Raycast_L.Check_Right3 = false;
    }
    public void Out()
    {
        L_Raycast.SetActive(false);
        R_Raycast.SetActive(false);
        L2_Raycast.SetActive(false);
        R2_Raycast.SetActive(false);
        // Right3 true with Right2 false lets Raycast_L.Update force both steering angles to 40
        // while Check_Right3 stays true.
        Raycast_L.Check_Right1 = true;
        Raycast_L.Check_Right2 = false;
        Raycast_L.Check_Right3 = true;
    }
    void Update () {
		
	}
}
