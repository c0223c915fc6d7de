/*
 * Each frame measures the distance from this object to Target and uses SetActive to switch three
 * signal objects on or off against three nested thresholds.
 */
using System;
using UnityEngine;

[Serializable]
public class BoxDetector : MonoBehaviour {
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
		// The test is strict, so at exactly 60 Signal1 stays off. At 25 with the defaults, Signal1
		// and Signal2 turn on and Signal3 stays off.
		if((float)Distance < BoxWeit){
			Signal1.SetActive(true);
		}
		else{
			Signal1.SetActive(false);
		}
		if((float)Distance < BoxMittel){
			Signal2.SetActive(true);
		}
		else{
			Signal2.SetActive(false);
		}
		if((float)Distance < BoxNahe){
			Signal3.SetActive(true);
		}
		else{
			Signal3.SetActive(false);
		}
	}
	void  Main (){}
	public BoxDetector() {
		this.BoxWeit = 60f;
		this.BoxMittel = 30f;
		this.BoxNahe = 10f;
	}
}
