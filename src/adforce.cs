using UnityEngine;

/// <summary>
/// Pushes the body along its right axis once, at spawn.
/// </summary>
public class adforce : MonoBehaviour {

	// Use this for initialization
	void Start () {
		rigidbody.AddForce(transform.right * 3000);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
