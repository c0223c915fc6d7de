/*
 * Each frame sets the CharacterMotor's forward speed limit to WalkSpeed or SprintSpeed and
 * switches between the walk and run sound objects.
 */
using System;
using UnityEngine;

[Serializable]
public class sprint : MonoBehaviour {
	public float WalkSpeed;
	public float SprintSpeed;
	public GameObject WalkSound;
	public GameObject RunSound;
	private CharacterMotor charMotor;
	private CharacterController charController;
	void  Start (){
		charMotor = GetComponent<CharacterMotor>();
		charController = GetComponent<CharacterController>();
	}
	void  Update (){
		float speed = WalkSpeed;
		// Sprinting needs both ground contact and LeftShift. Holding Shift in the air keeps walk
		// speed and the walk sound.
		if (charController.isGrounded && Input.GetKey(KeyCode.LeftShift)) {
			speed = SprintSpeed;
			WalkSound.active = false;
			RunSound.active = true;
		}
		else{
			WalkSound.active = true;
			RunSound.active = false;
		}
		charMotor.movement.maxForwardSpeed = speed;
	}
	void  Main (){}
	public sprint() {
		this.WalkSpeed = 5;
		this.SprintSpeed = 8;
	}
}
