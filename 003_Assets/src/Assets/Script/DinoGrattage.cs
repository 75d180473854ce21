/*
 * Whenever no clip is playing, Random.Range(0, 10) picks one to play once: 6–9 cross-fades
 * "Porte2" (four chances in ten), and anything else blends "Porte".
 */
using UnityEngine;

public class DinoGrattage : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void Update () 
	{
		if (animation.isPlaying == false) 
		{
			int Num = Random.Range(0, 10);
			
			if (Num >= 6) {
				animation.wrapMode = WrapMode.Once;
	    		animation.CrossFade("Porte2");
			}
			else {
				animation.wrapMode = WrapMode.Once;
	    		animation.Blend("Porte");	
			}
		}
	}
}
