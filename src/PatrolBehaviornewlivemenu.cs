using UnityEngine;

/// <summary>
/// An enemy's patrol in the menu; FireButton.getHitSetting only switches it on.
/// </summary>
public class PatrolBehaviornewlivemenu : MonoBehaviour
{
}
