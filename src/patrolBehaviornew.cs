using UnityEngine;

/// <summary>
/// The four patrol state enums are identical but are separate types, so their values do not convert
/// between them.
/// </summary>
[System.Serializable]
public enum PatrolBehaviorState
{
	MovingToNextPatrolPoint,
	WaitingForNextMove,
}

[System.Serializable]
public enum PatrolBehaviorState1
{
	MovingToNextPatrolPoint,
	WaitingForNextMove,
}

[System.Serializable]
public enum PatrolBehaviorState3
{
	MovingToNextPatrolPoint,
	WaitingForNextMove,
}

[System.Serializable]
public enum PatrolBehaviorStated
{
	MovingToNextPatrolPoint,
	WaitingForNextMove,
}
/// <summary>
/// Bows by their store index (Store.x on the bows tab): Walther is Killer Wave, Superior is Air
/// Splitter, Mega is Instant Destructor.
/// </summary>
public enum BowNo
{
	Walther = 1,
	Superior = 2,
	Mega = 3,
}

/// <summary>
/// Arrows by their store index (Store.x on the arrows tab): InstantDestructor is Splinter, FireHawk is
/// Striker.
/// </summary>
public enum ArrowNo
{
	InstantDestructor = 4,
	FireHawk = 5,
}

[System.Serializable]
public enum AIStatus{
	idle ,
	Scared ,
}

[System.Serializable]
public enum RotationAxes1{
	MouseXAndY ,
	MouseX ,
	MouseY ,
}

[System.Serializable]
public enum ConstraintAxis
{
	X,
	Y,
	Z
}

[System.Serializable]
public enum SwipeDirection
{
	None,
	Up,
	Down
}

/// <summary>
/// Touch-control states. The first two states track the first and second touch before any gesture
/// is chosen.
/// </summary>
[System.Serializable]
public enum ControlState
{
	WaitingForFirstTouch,
	WaitingForSecondTouch,
	MovingCharacter,
	WaitingForMovement,
	ZoomingCamera,
	RotatingCamera,
	WaitingForNoFingers
}

/// <summary>
/// An animal's or enemy's patrol; the scripts here only switch it on and off.
/// </summary>
public class PatrolBehaviornew : MonoBehaviour
{
}
