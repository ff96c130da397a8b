using UnityEngine;

/// <summary>
/// Removes this object 2 seconds after it spawns.
/// </summary>
public class aisyheDestroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Destroy (gameObject , 2);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
