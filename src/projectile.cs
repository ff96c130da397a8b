using UnityEngine;

/// <summary>
/// A loosed arrow.
/// </summary>
public class projectile : MonoBehaviour
{
	// The arrow is put away: it leaves play.
	public void GoBackToQuiver()
	{
		gameObject.SetActive(false);
	}
}
