/*
 * On start, moves the object to one of three fixed points chosen at random, with x shifted by a
 * random 1 to 9 units.
 */
using UnityEngine;

[System.Serializable]
public class spawn7 : MonoBehaviour {
	public virtual void Start () {
		int a = 0;
		int p = 0;
		// The int Random.Range excludes 4, so a is 1, 2 or 3 and exactly one of the branches runs.
		a = Random.Range (1,4);
		// p is 1 to 9. As a worked case, a = 2 and p = 5 yield (860.744, 11.10237, 1651.96).
		p = Random.Range (1,10);
		if(a == 1){
			float x = 1012.446f + p;
			transform.position = new Vector3(x, transform.position.y, transform.position.z);
			float y = 11.10237f;
			transform.position = new Vector3(transform.position.x, y, transform.position.z);
			float z = 1729.752f;
			transform.position = new Vector3(transform.position.x, transform.position.y, z);
		}
		if(a == 2){
			float x1 = 855.744f + p;
			transform.position = new Vector3(x1, transform.position.y, transform.position.z);
			float y1 = 11.10237f;
			transform.position = new Vector3(transform.position.x, y1, transform.position.z);
			float z1 = 1651.96f;
			transform.position = new Vector3(transform.position.x, transform.position.y, z1);
		}
		if(a == 3){
			float x2 =  967.7137f + p;
			transform.position = new Vector3(x2, transform.position.y, transform.position.z);
			float y2 = 11.10237f;
			transform.position = new Vector3(transform.position.x, y2, transform.position.z);
			float z2 = 1584.497f;
			transform.position = new Vector3(transform.position.x, transform.position.y, z2);
		}

	}
	
	public virtual void Update () {
	
	}
}
