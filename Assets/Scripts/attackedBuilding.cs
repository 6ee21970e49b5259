/*
 * Each artillery shell hitting this collider takes one life from the attacked component two levels
 * up the hierarchy.
 */
using UnityEngine;

[System.Serializable]
public class attackedBuilding:MonoBehaviour{
	public GameObject parentMain;
	
	
	public virtual void Start () {
		
	}
	public virtual void Update () {
		
	}
	public virtual void OnCollisionEnter(Collision e){
		if(e.gameObject.tag=="artishell"){
			
			// The grandparent is looked up on every hit; this local hides the parentMain field,
			// which is never assigned.
			GameObject parentMain=transform.parent.transform.parent.gameObject;
			attacked building=(attacked)parentMain.GetComponent(typeof(attacked));
			building.lives-=1;
		}
	}
}
