/*
 * When an "Enemy2"-tagged collider enters, shows the lose marker, raises DestroyEnemy2.Enemy and,
 * Time seconds later, freezes EnemyCar by disabling its controllers and making its rigidbody
 * kinematic.
 */
using UnityEngine;

public class EnemyFinish2 : MonoBehaviour {
	public GameObject Finsih_Point;
	public GameObject Lose_Point;
	public GameObject EnemyCar;
	public float Time;
	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "Enemy2")
		{
			Lose_Point.SetActive (true);
			Finsih_Point.SetActive (false);
			DestroyEnemy2.Enemy = true;
			Invoke ("T1", Time);
		}
	}
	void T1()
	{
		EnemyCar.GetComponent<RCC_AICarController> ().enabled = false;
		EnemyCar.GetComponent<Rigidbody>().isKinematic = true;
		EnemyCar.GetComponent<RCC_CarControllerV3> ().enabled = false;


	}
}
