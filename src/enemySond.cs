/*
 * Plays Audio1 once Target comes within SoundRange. The isPlaying check keeps the clip from
 * restarting every frame while it plays.
 */
using UnityEngine;

[System.Serializable]
public class enemySond : MonoBehaviour {
	
	public Transform Target;
	public object Distance;
	public float SoundRange = 30.0f;
	public AudioClip Audio1;
	
	
	
	
	
	public virtual void Update () {
		Distance = Vector3.Distance (Target.position, transform.position);
		if((float)Distance < SoundRange && !audio.isPlaying){
			audio.clip = Audio1;	
			audio.Play();
		}
}
}
