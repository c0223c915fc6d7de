/*
 * Pressing Escape loads the scene at build index 4.
 */
using System;
using UnityEngine;

[Serializable]
public class Quit : MonoBehaviour {
	void  Update (){
		if (Input.GetKeyDown ("escape")) {
			Application.LoadLevel(4);
		}
	}
	void  Main (){}
}
