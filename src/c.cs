/*
 * Tints the object's material cyan while the mouse hovers over it, white when the mouse leaves,
 * and opens a web page on mouse release.
 */
using System;
using UnityEngine;

[Serializable]
public class c : MonoBehaviour {
	public bool isQuitButton;
	void  Start (){
	}
	void  OnMouseEnter (){
		renderer.material.color = Color.cyan;
	}
	void  OnMouseExit (){
		renderer.material.color = Color.white;
	}
	void  OnMouseUp (){
		Application.OpenURL("http://www.gamestudio.example/Donate.html");
	}
	void  Main (){}
}
