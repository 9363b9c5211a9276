using UnityEngine;

public class TyresRotation : MonoBehaviour {

	public GameObject Wheel;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Copies Wheel's world rotation every frame, so Wheel must be assigned or Update throws.
		transform.rotation = Wheel.transform.rotation;

	}
}
