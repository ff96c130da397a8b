using UnityEngine;

using UnityEngine.UI;
/// <summary>
/// Hides this object once the image has fully faded out.
/// </summary>
public class itemPurchaseFalse : MonoBehaviour {

	
	public Image itempurchase;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Exact float compare: it fires only when alpha reaches exactly 0.
		if(itempurchase.color.a == 0)
			gameObject.SetActive(false);

	}
}
