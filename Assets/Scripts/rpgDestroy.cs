using UnityEngine;

[System.Serializable]
public class rpgDestroy:MonoBehaviour{
	public Transform projectileParticle;
	public Transform firePrefab;
	
	
	public virtual void Start () {
		projectileParticle=transform.FindChild("fire");
	}
	public virtual void Update () {
		
	}
	public virtual void OnCollisionEnter(Collision e){
		
		switch (e.gameObject.tag=="Player") {
			
			case true:{
				artillery scripts=(artillery)GameObject.Find("shaftMain").GetComponent(typeof(artillery));
			
				scripts.artiHits-=2;
				scripts.livesDisplay();
			}
			break;
			
		}
		
		ContactPoint visitor=e.contacts[0];
		Transform instanceFire=(Transform)Instantiate(firePrefab,visitor.point,Quaternion.identity);
		projectileParticle.parent=(GameObject.Find("particles")).transform;
		projectileParticle.particleEmitter.emit=false;
		Destroy(gameObject);
		
	}
	public virtual void Main(){}
}
