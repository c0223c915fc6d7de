/*
 * On start, relocates the object to one of three fixed points chosen at random, offsetting x by a
 * random 1 to 9.
 */
using UnityEngine;

[System.Serializable]
public class spawn6 : MonoBehaviour {
	public virtual void Start () {
		int a = 0;
		int p = 0;
		// a is 1, 2 or 3 because the int Random.Range excludes its maximum, so exactly one branch
		// applies.
		a = Random.Range (1,4);
		// p is 1 to 9. Unlike the other spawners, the height differs per point: a = 2, p = 5 gives
		// (1847.801, 134.4, 1585.627).
		p = Random.Range (1,10);
		if(a == 1){
			float x = 1786.492f + p;
			transform.position = new Vector3(x, transform.position.y, transform.position.z);
			float y = 141.0468f;
			transform.position = new Vector3(transform.position.x, y, transform.position.z);
			float z = 1738.414f;
			transform.position = new Vector3(transform.position.x, transform.position.y, z);
		}
		if(a == 2){
			float x1 = 1842.801f + p;
			transform.position = new Vector3(x1, transform.position.y, transform.position.z);
			float y1 = 134.4f;
			transform.position = new Vector3(transform.position.x, y1, transform.position.z);
			float z1 = 1585.627f;
			transform.position = new Vector3(transform.position.x, transform.position.y, z1);
		}
		if(a == 3){
			float x2 =  1763.398f + p;
			transform.position = new Vector3(x2, transform.position.y, transform.position.z);
			float y2 = 142.7803f;
			transform.position = new Vector3(transform.position.x, y2, transform.position.z);
			float z2 = 1709.405f;
			transform.position = new Vector3(transform.position.x, transform.position.y, z2);
		}

	}
	
	public virtual void Update () {
	
	}

}
