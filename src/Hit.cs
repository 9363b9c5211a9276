/*
 * When the player enters this trigger, sets Car's local yaw to Rotation_Y and keeps its X and Z
 * angles; the delayed T1 is empty.
 */
using UnityEngine;

public class Hit : MonoBehaviour {
	public Transform Car;
	public GameObject Car1;
	public float Rotation_Y;

	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "Player") {
			print ("Car");
			Car.transform.localEulerAngles = new Vector3( Car.transform.localEulerAngles.x ,Rotation_Y,Car.transform.localEulerAngles.z );
			Invoke ("T1", 0.2f);
		}
	}
	void T1()
	{
	}
}
