/*
 * Moves the object to the ground point clicked with the left mouse button. The ray comes from cam1
 * when it is enabled and from the main camera otherwise, and it tests layer 8 only. Until a ground
 * hit the object stays at the origin, because targetPosition starts zeroed and is reapplied every
 * frame.
 */
using UnityEngine;


[System.Serializable]
public class moveSmokeTarget : MonoBehaviour{

	public Camera cam1;

	private Vector3 targetPosition;
	public LayerMask layerMsk = (1 << 8);


	
	public void Update () {

		if(Input.GetKeyUp(KeyCode.Mouse0)){
			Ray ray;	
			if(cam1.enabled){
				ray = cam1.ScreenPointToRay(Input.mousePosition);
			}else{
				ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			}	
			RaycastHit hit;
			if(Physics.Raycast(ray.origin, ray.direction, out hit, Mathf.Infinity, layerMsk)){
			
				if(hit.collider.tag == "ground")
					targetPosition = new Vector3(hit.point.x, hit.point.y, hit.point.z);
			}
		}

		transform.position = targetPosition;
		
	}
	
}
