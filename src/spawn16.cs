/*
 * On start, places the object at one of three fixed points picked at random, adding a random 1 to
 * 9 units to x.
 */
using UnityEngine;

[System.Serializable]
public class spawn16 : MonoBehaviour {
	public virtual void Start () {
		int a = 0;
		int p = 0;
		// The int overload of Random.Range excludes 4, so a is 1, 2 or 3 and one branch always
		// runs.
		a = Random.Range (1,4);
		// p is 1 to 9. For example, a = 2 and p = 5 give (336.356, 12.20838, 486.2256).
		p = Random.Range (1,10);
		if(a == 1){
			float x = 234.3198f + p;
			transform.position = new Vector3(x, transform.position.y, transform.position.z);
			float y = 12.20838f;
			transform.position = new Vector3(transform.position.x, y, transform.position.z);
			float z = 487.1064f;
			transform.position = new Vector3(transform.position.x, transform.position.y, z);
		}
		if(a == 2){
			float x1 = 331.356f + p;
			transform.position = new Vector3(x1, transform.position.y, transform.position.z);
			float y1 = 12.20838f;
			transform.position = new Vector3(transform.position.x, y1, transform.position.z);
			float z1 = 486.2256f;
			transform.position = new Vector3(transform.position.x, transform.position.y, z1);
		}
		if(a == 3){
			float x2 =  424.6701f + p;
			transform.position = new Vector3(x2, transform.position.y, transform.position.z);
			float y2 = 12.20838f;
			transform.position = new Vector3(transform.position.x, y2, transform.position.z);
			float z2 = 488.1877f;
			transform.position = new Vector3(transform.position.x, transform.position.y, z2);
		}

	}
	
	public virtual void Update () {
	
	}
}
