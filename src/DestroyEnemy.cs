using UnityEngine;

/// <summary>
/// Start resets the static flag, because statics keep their value across scene loads.
/// </summary>
public class DestroyEnemy : MonoBehaviour {
	public GameObject EnemyCar;
	// Use this for initialization

	void Start () {
		Enemy = false;
	}
	public static bool Enemy = false;
	// Update is called once per frame
	void Update () {
		// Any raised flag is lowered on the next frame.
		if (Enemy) 
		{
			Enemy = false;
		}

	}
}
