/*
 * Turns the object with a one-finger drag. Horizontal movement of touch 0 is added to the current
 * local yaw. Vertical movement builds up in rotationY, is clamped to -10..10 degrees and is
 * applied as negated pitch, so a 1000-pixel upward drag at 0.002 tilts 2 degrees.
 */
using UnityEngine;

[System.Serializable]
public class maxRot : MonoBehaviour{
	public float sensitivityX = 0.003f;
	public float sensitivityY = 0.002f;


	public float minimumY = -10.0f;
	public float maximumY = 10f;
	
	public float rotationY;

	public void Update () {

		if(Input.touchCount > 0){
			if(Input.GetTouch(0).phase == TouchPhase.Moved){
				var rotationX = transform.localEulerAngles.y + Input.GetTouch(0).deltaPosition.x*sensitivityX;

				rotationY += Input.GetTouch(0).deltaPosition.y*sensitivityY;
				
				rotationY = Mathf.Clamp (rotationY, minimumY, maximumY);
				
				transform.localEulerAngles = new Vector3(-rotationY, rotationX,0);
				}
				
			}
	 					
	}
}
