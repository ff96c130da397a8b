using UnityEngine;

/// <summary>
/// Empty behaviour; attaching it does nothing.
/// </summary>
public class rcmndWpnMdSelection : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{


	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void Main ()
	{
	}
}
