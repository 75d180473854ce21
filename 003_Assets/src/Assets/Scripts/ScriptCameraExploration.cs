/*
 * Aims a camera at MamanTRex from a spot set relative to the helico for ten seconds after Start,
 * then deactivates CameraHelicoExploration and itself.
 */
using UnityEngine;

public class ScriptCameraExploration : MonoBehaviour {

	// Use this for initialization
	public GameObject helico ;
	public GameObject maman ;
	public float myTime ;
	void Start () {
		this.myTime = Time.time ;
		this.helico = GameObject.Find("helico");
		this.maman = GameObject.Find("MamanTRex");
		this.gameObject.active = false;
	}
	
	// Update is called once per frame
	void Update()
	{
		/*animation camera*/
		if(myTime + 10.0f > Time.time)
		{
			float x , y ,z;
			x = Mathf.Abs(this.helico.transform.position.x - this.maman.transform.position.x);
			y = Mathf.Abs(this.helico.transform.position.y - this.maman.transform.position.y);
			z = Mathf.Abs(this.helico.transform.position.z - this.maman.transform.position.z);
			// Each axis backs away from the helico by a share of the helico–maman gap: with x
			// values 10 and 0, the camera x is 10 - 0.4*10 = 6.
			this.transform.position = new Vector3(
				this.helico.transform.position.x-(0.4f*x),
				this.helico.transform.position.y-(0.7f*y),
				this.helico.transform.position.z-(0.3f*z)
			);
			this.transform.LookAt(this.maman.transform);
		}
		else
		{
			GameObject.Find("CameraHelicoExploration").active = false;
			this.gameObject.active = false;
		}
	}
}
