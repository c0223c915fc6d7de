/*
 * On start, moves the object to one of three fixed points chosen at random, shifting x by a random
 * 1 to 9 units.
 */
using UnityEngine;

[System.Serializable]
public class spawn15 : MonoBehaviour {
	public virtual void Start () {
		int a = 0;
		int p = 0;
		// Integer Random.Range excludes the maximum, so a is 1, 2 or 3 and exactly one branch
		// runs.
		a = Random.Range (1,4);
		// p is 1 to 9. With a = 2 and p = 5, the position becomes (371.6596, 12.20838, 593.9464).
		p = Random.Range (1,10);
		if(a == 1){
			float x = 427.35f + p;
			transform.position = new Vector3(x, transform.position.y, transform.position.z);
			float y = 12.20838f;
			transform.position = new Vector3(transform.position.x, y, transform.position.z);
			float z = 540.6015f;
			transform.position = new Vector3(transform.position.x, transform.position.y, z);
			}
		if(a == 2){
			float x1 = 366.6596f + p;
			transform.position = new Vector3(x1, transform.position.y, transform.position.z);
			float y1 = 12.20838f;
			transform.position = new Vector3(transform.position.x, y1, transform.position.z);
			float z1 = 593.9464f;
			transform.position = new Vector3(transform.position.x, transform.position.y, z1);
			}
		if(a == 3){
			float x2 = 365.1131f + p;
			transform.position = new Vector3(x2, transform.position.y, transform.position.z);
			float y2 = 12.20838f;
			transform.position = new Vector3(transform.position.x, y2, transform.position.z);
			float z2 = 521.567f;
			transform.position = new Vector3(transform.position.x, transform.position.y, z2);
			}
		}
	
	public virtual void Update () {
	
	}
}
