/*
 * Orients this object each frame from the static angles rotationX (yaw) and rotationY (pitch),
 * applied on top of the local rotation captured in Start; being static, these angles are shared by
 * every instance.
 */
using UnityEngine;

	[System.Serializable]
public class rotationlimit : MonoBehaviour
{
	public RotationAxes1 axes = RotationAxes1.MouseXAndY;
	[System.NonSerialized]
	public static float sensitivityX ;
	[System.NonSerialized]
	public static float sensitivityY ;

	public float minimumX = -360F;
	public float maximumX = 360F;

	public float minimumY = -20F;
	public float maximumY = 20F;
	
	[System.NonSerialized]
	public static float rotationX ;
	[System.NonSerialized]
	public static float rotationY ;
	
	public Quaternion originalRotation;
	
	private Rect rectRotate = new Rect(Screen.width *0 , 0, Screen.width*0.8f, Screen.height);
	
	
	/// <summary>
	/// Resets the shared angles, so any instance that starts later snaps every instance back to its
	/// start rotation.
	/// </summary>
	public virtual void  Start (){
		rotationX = 0;
		rotationY = 0;

		sensitivityX = 4;
		sensitivityY = 4;
		
		if (GetComponent<Rigidbody>())
			GetComponent<Rigidbody>().freezeRotation = true;
		
		originalRotation = transform.localRotation;
	}
	
	public virtual void  Update (){
				rotationY = ClampAngle (rotationY, minimumY, maximumY);
				
					 rotationX = ClampAngle (rotationX, minimumX, maximumX);

		Quaternion xQuaternion = Quaternion.AngleAxis(rotationX, Vector3.up);
		Quaternion yQuaternion = Quaternion.AngleAxis(rotationY, -Vector3.right);
		
		
		transform.localRotation = originalRotation * xQuaternion * yQuaternion;
	}
	
	/// <summary>
	/// Wraps the angle by 360 once, then clamps it. For example, a pitch of 30 becomes 20, and -370
	/// becomes -10.
	/// </summary>
	public virtual float ClampAngle (float angle , float min , float max){
		if (angle < -360)
			angle += 360;
		if (angle > 360)
			angle -= 360;

		return Mathf.Clamp (angle, min, max);
	}
}
