/*
 * On start, places the object at one of three fixed points selected at random, adding 1 to 9 units
 * to x.
 */
using UnityEngine;

[System.Serializable]
public class spawn8 : MonoBehaviour {
	public virtual void Start () {
		int a = 0;
		int p = 0;
		// Random.Range on ints excludes the upper bound, so a is 1, 2 or 3 and one branch always
		// runs.
		a = Random.Range (1,4);
		// p is 1 to 9. For instance, a = 2 and p = 5 produce (938.642, 11.10237, 1435.521).
		p = Random.Range (1,10);
		if(a == 1){
			float x = 720.5755f + p;
			transform.position = new Vector3(x, transform.position.y, transform.position.z);
			float y = 11.10237f;
			transform.position = new Vector3(transform.position.x, y, transform.position.z);
			float z = 1493.775f;
			transform.position = new Vector3(transform.position.x, transform.position.y, z);
		}
		if(a == 2){
			float x1 = 933.642f + p;
			transform.position = new Vector3(x1, transform.position.y, transform.position.z);
			float y1 = 11.10237f;
			transform.position = new Vector3(transform.position.x, y1, transform.position.z);
			float z1 = 1435.521f;
			transform.position = new Vector3(transform.position.x, transform.position.y, z1);
		}
		if(a == 3){
			float x2 =  1087.381f + p;
			transform.position = new Vector3(x2, transform.position.y, transform.position.z);
			float y2 = 11.10237f;
			transform.position = new Vector3(transform.position.x, y2, transform.position.z);
			float z2 = 1369.421f;
			transform.position = new Vector3(transform.position.x, transform.position.y, z2);
		}

	}
	
	public virtual void Update () {
	
	}
}
