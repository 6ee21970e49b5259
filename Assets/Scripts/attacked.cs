/*
 * Holds a building's hit points, which child collider scripts lower, and swaps the indicator
 * texture as they drop. At zero it removes the Cylinder002 collider, the indicator, this component
 * and the attackedBuilding scripts on the Cube children.
 */
using UnityEngine;

[System.Serializable]
public class attacked:MonoBehaviour{
	public int lives=12;
	public Transform livesIndic;
	public Texture[] livesTextures;
	
	
	public virtual void Update () {
	// Above 9 lives nothing changes; 9 to 6 show texture 2, 5 to 3 texture 1, and 2 to 1 texture
	// 0.
	if(lives<10){
		if(lives>=6){
			livesIndic.renderer.material.SetTexture("_MainTex",livesTextures[2]);
		}
		else if(lives>=3){
			livesIndic.renderer.material.SetTexture("_MainTex",livesTextures[1]);
		}
		else if(lives>0){
			livesIndic.renderer.material.SetTexture("_MainTex",livesTextures[0]);
		}
		else if(lives<=0){
				
				Destroy(transform.FindChild("Colliders").transform.FindChild("Cylinder002").gameObject);
				Destroy(livesIndic.gameObject);
				Transform col=transform.FindChild("Colliders");
				Destroy(gameObject.GetComponent(typeof(attacked)));
				// Destroy is deferred, so childCount still includes Cylinder002 here; the loop
				// visits Cube1 up to Cube(childCount-1), and each of them must exist.
				for(int i=1;i<col.childCount;i++){
					GameObject child=col.FindChild("Cube"+i).gameObject;
					Destroy(child.GetComponent("attackedBuilding"));
				}
				
		}
		}
	}
}
