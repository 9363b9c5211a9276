/*
 * Lets the player type a top speed and, on Enter, plays a click and writes that value to the car's
 * maxspeed.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpeedLifter : MonoBehaviour {
    
	public GameObject FolkLifter;

	public AudioClip Click;

	public InputField Speed;



	void Start () {
	
	}
	public void Enter(){

		AudioSource.PlayClipAtPoint (Click, transform.position);

		// int.Parse throws FormatException on empty or non-numeric text, and then maxspeed is left
		// as it was.
		FolkLifter.GetComponent<RCC_CarControllerV3>().maxspeed = int.Parse(Speed.text);
		}
	void Update () {
	
	}
}
