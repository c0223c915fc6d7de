/*
 * Activates Object1 the first time Target comes within audioRange of this object (default 2). No
 * line here ever deactivates it.
 */
using System;
using UnityEngine;

[Serializable]
public class fallobjects : MonoBehaviour {
	public System.Object Distance;
	public Transform Target;
	public float audioRange;
	public GameObject Object1;
	void  Start (){}
	void  Update (){
		Distance = Vector3.Distance(Target.position, transform.position);
		if((float)Distance < audioRange){
			Object1.active = true;
		}
	}
	void  Main (){}
	public fallobjects() {
		this.audioRange = 2f;
	}
}
