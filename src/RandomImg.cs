/*
 * On start, picks one of four image pairs at random and activates both objects of that pair; the
 * other pairs keep whatever state they had.
 */
using System;
using UnityEngine;

[Serializable]
public class RandomImg : MonoBehaviour {
	public GameObject Img1;
	public GameObject Img2;
	public GameObject Img3;
	public GameObject Img4;
	public GameObject Img1_1;
	public GameObject Img2_1;
	public GameObject Img3_1;
	public GameObject Img4_1;
	void  Start (){
		int rand1;
		// The upper bound is exclusive for integers, so rand1 is 1 to 4.
		rand1 = UnityEngine.Random.Range(1,5);
		if(rand1==1){
			Img1.active = true;
			Img1_1.active = true;
		}
		if(rand1==2){
			Img2.active = true;
			Img2_1.active = true;
		}
		if(rand1==3){
			Img3.active = true;
			Img3_1.active = true;
		}
		if(rand1==4){
			Img4.active = true;
			Img4_1.active = true;
		}
	}
	void  Main (){}
}
