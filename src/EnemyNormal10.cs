using UnityEngine;

/// <summary>
/// An enemy's attack; FireButton.getHitSetting only switches it on.
/// </summary>
public class EnemyNormal10 : MonoBehaviour
{
}
