/*
 * Each frame, deactivates Enemy1 whenever this object's renderer is visible to a camera.
 */
using UnityEngine;

[System.Serializable]
public class visible : MonoBehaviour {
	public GameObject Enemy1;
	public virtual void Start () {
	
	}
	
	public virtual void Update () {
		if(renderer.isVisible == true)Enemy1.active = false;
	}
}
