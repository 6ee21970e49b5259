/*
 * An artillery shell hitting this collider sets the grandparent building's lives to zero, so
 * attacked tears the building down on its next Update.
 */
using UnityEngine;

[System.Serializable]
public class attackedHole:MonoBehaviour{
	
	
	public virtual void Start () {
		
	}
	public virtual void Update () {
		
	}
	public virtual void OnCollisionEnter(Collision e){
		if(e.gameObject.tag=="artishell"){
		
		Transform parentMain=transform.parent.transform.parent;
		attacked building=(attacked)parentMain.gameObject.GetComponent(typeof(attacked));
		building.lives=0;
		}
	}
}
