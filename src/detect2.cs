/*
 * Each frame compares the distance between this object and Target with three thresholds and turns
 * each signal object on or off accordingly.
 */
using System;
using UnityEngine;

[Serializable]
public class detect2 : MonoBehaviour {
	public System.Object Distance;
	public Transform Target;
	public float BoxWeit;
	public float BoxMittel;
	public float BoxNahe;
	public GameObject Signal1;
	public GameObject Signal2;
	public GameObject Signal3;
	void  Update (){
		Distance = Vector3.Distance(Target.position, transform.position);
		if((float)Distance < BoxWeit){
			Signal1.active = true;
		}
		else{
			Signal1.active = false;
		}
		if((float)Distance < BoxMittel){
			Signal2.active = true;
		}
		else{
			Signal2.active = false;
		}
		// The test is strict, so at exactly 10 Signal3 is off; at 8 all three signals are on.
		if((float)Distance < BoxNahe){
			Signal3.active = true;
		}
		else{
			Signal3.active = false;
		}
	}
	void  Main (){}
	public detect2() {
		this.BoxWeit = 60f;
		this.BoxMittel = 30f;
		this.BoxNahe = 10f;
	}
}
