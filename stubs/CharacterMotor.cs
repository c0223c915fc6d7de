// A plain stand-in for the standard first-person motor script that sprint.cs drives, which is
// outside code: only its movement's maxForwardSpeed, which the host moves the player by.
using UnityEngine;

public class CharacterMotor : MonoBehaviour {
	public CharacterMotorMovement movement = new CharacterMotorMovement();
}

public class CharacterMotorMovement {
	public float maxForwardSpeed;
}
