/*
 * On start, moves the object to one of three fixed points chosen at random, shifting x by a random
 * 1 to 9 units.
 */
using UnityEngine;

[System.Serializable]
public class spawn9 : MonoBehaviour {
	public virtual void Start () {
		int a = 0;
		int p = 0;
		// Because the int Random.Range excludes its maximum, a is 1, 2 or 3 and exactly one branch
		// runs.
		a = Random.Range (1,4);
		// p is 1 to 9. With a = 2 and p = 5, the object ends at (659.6531, 12.57981, 1206.718).
		p = Random.Range (1,10);
		if(a == 1){
			float x = 670.2408f + p;
			transform.position = new Vector3(x, transform.position.y, transform.position.z);
			float y = 12.57981f;
			transform.position = new Vector3(transform.position.x, y, transform.position.z);
			float z = 1262.601f;
			transform.position = new Vector3(transform.position.x, transform.position.y, z);
		}
		if(a == 2){
			float x1 = 654.6531f + p;
			transform.position = new Vector3(x1, transform.position.y, transform.position.z);
			float y1 = 12.57981f;
			transform.position = new Vector3(transform.position.x, y1, transform.position.z);
			float z1 = 1206.718f;
			transform.position = new Vector3(transform.position.x, transform.position.y, z1);
		}
		if(a == 3){
			float x2 =  728.6147f + p;
			transform.position = new Vector3(x2, transform.position.y, transform.position.z);
			float y2 = 12.57981f;
			transform.position = new Vector3(transform.position.x, y2, transform.position.z);
			float z2 = 1158.531f;
			transform.position = new Vector3(transform.position.x, transform.position.y, z2);
		}

	}
	
	public virtual void Update () {
	
	}

}
