/*
 * Update flags walking while the controller's squared speed exceeds 0.15, about 0.39 units per
 * second. Walking, scheduled by Main every 0.6 s after 1 s, shows or hides StepObject from that
 * flag.
 */
using System;
using UnityEngine;

[Serializable]
public class footsteps : MonoBehaviour {
	public GameObject StepObject;
	private bool isWalking = false;
	private CharacterController controller;
	void  Awake (){
		controller = GetComponent<CharacterController>();
	}
	void  Update (){
		if (controller.velocity.sqrMagnitude > 0.15f) {
			isWalking = true;
		}
		else {
			isWalking = false;
		}
	}
	void  Walking (){
		if(isWalking){
			StepObject.active = true;
		}
		else{
			StepObject.active = false;
		}
	}
	void  Main (){
		InvokeRepeating("Walking",1.0f,0.6f);
	}
}
