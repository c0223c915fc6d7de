/*
 * On start, makes the mouse cursor visible and unlocks it.
 */
using System;
using UnityEngine;

[Serializable]
public class showcursor : MonoBehaviour {
	void  Start (){
		Screen.showCursor = true;
		Screen.lockCursor = false;
	}
	void  Main (){}
}
