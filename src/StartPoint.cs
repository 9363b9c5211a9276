/*
 * When the player or any of the four enemy tags enters, it turns off its own box collider so it
 * fires only once. After Time seconds it then shows Finish_Point and hides Start_Point.
 */
using UnityEngine;

public class StartPoint : MonoBehaviour {

	public GameObject Start_Point;

	public GameObject Finish_Point;

	public float Time;

	void OnTriggerEnter(Collider col){

		if (col.gameObject.tag == "Player" || col.gameObject.tag == "Enemy" || col.gameObject.tag == "Enemy2" || col.gameObject.tag == "Enemy3" || col.gameObject.tag == "Enemy4") {

			Invoke ("T1", Time);
			GetComponent<BoxCollider>().enabled=false;
		}
	}

	void T1(){

		Finish_Point.SetActive (true);
		Start_Point.SetActive (false);
	}
}
