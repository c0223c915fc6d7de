/*
 * Each frame, measures the distance to Target and reacts by range: turns toward it, chases it,
 * then loads another scene when very close.
 */
using UnityEngine;

[System.Serializable]
public class enemy1 : MonoBehaviour {

	public object Distance;
	public Transform Target;
	public float lookAtDistance = 40.0f;
	public float attackRange = 25.0f;
	public int moveSpeed = 5;
	public float Damping = 0.2f;
	public Light ObjectLight;



	public virtual void Update () {
		Distance = Vector3.Distance (Target.position, transform.position);
		
		if((float)Distance < lookAtDistance){
			renderer.material.color = Color.yellow;

			lookAt();

			}
		// The checks run in order, so later ones override the color: at distance 20 both the 40
		// and 25 checks pass, ending red while still turning. At exactly lookAtDistance, neither
		// yellow nor green is set.
		if((float)Distance > lookAtDistance)
			renderer.material.color = Color.green;

			if((float)Distance < attackRange){
			renderer.material.color = Color.red;
			attack();
			ObjectLight.active = true;
			}


		if((float)Distance < 2){
			renderer.material.color = Color.blue;
			Application.LoadLevel(3);
			}
		}

	public virtual void lookAt(){
			var rotation = Quaternion.LookRotation(Target.position - transform.position);
			// With Damping 0.2 at 60 fps, t is about 0.0033, so it turns only a small fraction per
			// frame.
			transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * Damping);
		}
	
	public virtual void attack(){
			transform.Translate (Vector3.forward * moveSpeed * Time.deltaTime);
		}


}
