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
