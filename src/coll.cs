/*
 * Destroys any object named Cube that collides with this object.
 */
using UnityEngine;

[System.Serializable]
public class coll : MonoBehaviour {
	public GameObject Enemy_object;
	
	public virtual void OnCollisionEnter(Collision col) { 
		
     	 if (col.gameObject.name == "Cube")
     		Destroy (col.gameObject);
}

}
