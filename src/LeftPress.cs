/*
 * Press and release handlers that switch four raycast objects on or off together and set the
 * static Check_Right flags on Raycast_L.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class LeftPress : MonoBehaviour 
{
	public GameObject L_Raycast;
	public GameObject R_Raycast;
	public GameObject L2_Raycast;
	public GameObject R2_Raycast;

	void Start () {
		
	}
	
	/// <summary>
	/// On press, Check_Right2 is on and Check_Right3 is off; Out swaps these two, and Check_Right1
	/// is true in both.
	/// </summary>
	public void In()
	{
		L_Raycast.SetActive (true);
		R_Raycast.SetActive (true);
		L2_Raycast.SetActive (true);
		R2_Raycast.SetActive (true);

		Raycast_L.Check_Right1 = true;
		Raycast_L.Check_Right2 = true;
		Raycast_L.Check_Right3 = false;

	}

	public void Out()
	{
		L_Raycast.SetActive (false);
		R_Raycast.SetActive (false);
		L2_Raycast.SetActive (false);
		R2_Raycast.SetActive (false);

		Raycast_L.Check_Right1 = true;
		Raycast_L.Check_Right2 = false;
		Raycast_L.Check_Right3 = true;

	}

}
