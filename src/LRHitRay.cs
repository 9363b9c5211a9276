/*
 * Casts a ray on every physics step along this object's world forward direction, limited to
 * RayCastValue units.
 */
using UnityEngine;

public class LRHitRay : MonoBehaviour {
	public float RayCastValue;

	public GameObject Car;
	// Use this for initialization
	void Start () {
		
	}
	
	void FixedUpdate () {
	
		Vector3 Forward = transform.TransformDirection(Vector3.forward);
		if (Physics.Raycast(transform.position, Forward,RayCastValue)) {
		}		
	}
}
