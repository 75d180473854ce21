/*
 * Cycles the renderer's main texture through Texture1 to Texture6 as a slideshow, one switch every
 * TimeAfterOneImage seconds, with NbType holding the number of the texture now shown. When the
 * next slot is unassigned, it wraps back to Texture1.
 */
using UnityEngine;

public class ScreenTexture : MonoBehaviour {

	public Texture2D Texture1;
	public Texture2D Texture2;
	public Texture2D Texture3;
	public Texture2D Texture4;
	public Texture2D Texture5;
	public Texture2D Texture6;

	public float TimeAfterOneImage;

	float TimeBegin;
	int NbType;

	// Use this for initialization
	void Start () {
		TimeBegin = Time.time;
		// No texture is set here, so the material's own texture shows first and the first switch
		// shows Texture2.
		NbType = 1;
	}
	
	// Update is called once per frame
	void Update () {
	 // The timer restarts from now on each switch, so time overshooting the interval in a frame is
	 // dropped, not carried over.
	 if(Time.time - TimeBegin > TimeAfterOneImage) {
			TimeBegin = Time.time;
			// Example: with Texture1 to Texture3 set and Texture4 empty, NbType goes 1, 2, 3; case
			// 3 finds no Texture4, shows Texture1 and goes back to 1.
			switch(NbType) {
			case 1:
				if(Texture2) {
					renderer.material.SetTexture("_MainTex", Texture2);
					NbType++;
				} else {
					renderer.material.SetTexture("_MainTex", Texture1);
					NbType = 1;
				}
				break;
			case 2:
				if(Texture3) {
					renderer.material.SetTexture("_MainTex", Texture3);
					NbType++;
				} else {
					renderer.material.SetTexture("_MainTex", Texture1);
					NbType = 1;
				}
				break;
			case 3:
				if(Texture4) {
					renderer.material.SetTexture("_MainTex", Texture4);
					NbType++;
				} else {
					renderer.material.SetTexture("_MainTex", Texture1);
					NbType = 1;
				}
				break;
			case 4:
				if(Texture5) {
					renderer.material.SetTexture("_MainTex", Texture5);
					NbType++;
				} else {
					renderer.material.SetTexture("_MainTex", Texture1);
					NbType = 1;
				}
				break;		
			case 5:
				if(Texture6) {
					renderer.material.SetTexture("_MainTex", Texture6);
					NbType++;
				} else {
					renderer.material.SetTexture("_MainTex", Texture1);
					NbType = 1;
				}
				break;
			// Case 6 is only reached after Texture6 was shown, so this test holds and Texture1
			// comes next.
			case 6:
				if(Texture6) {
					renderer.material.SetTexture("_MainTex", Texture1);
					NbType = 1;
				}
				break;
			}
		}
	}
}
