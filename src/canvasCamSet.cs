using UnityEngine;

/// <summary>
/// Points the canvas at the camera in use; the top bar wins when both it and the shop are active.
/// </summary>
public class canvasCamSet : MonoBehaviour {

	public Canvas myCanvas;

	public Camera playerCam;

	public Camera storeCam;

	public GameObject topBar;

	public GameObject shopGrafix;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (topBar.activeSelf == true)
			myCanvas.worldCamera = playerCam;

		else if(shopGrafix.activeSelf == true)
			myCanvas.worldCamera = storeCam;

		
	}
}
