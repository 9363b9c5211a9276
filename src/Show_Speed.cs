using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Start and Update have empty bodies, so attaching this component changes nothing at runtime.
/// </summary>
public class Show_Speed : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
