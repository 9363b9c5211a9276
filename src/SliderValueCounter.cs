using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Both methods are empty, so this component has no runtime effect when attached.
/// </summary>
public class SliderValueCounter : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
