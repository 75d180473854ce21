/*
 * Plays a cutscene movie on this GUI texture, with its sound on this object's AudioSource. On the
 * first Active frame it records the start time, sets StateGame to 4, stops the hangar sounds,
 * hides scene objects and sets Script_MusiqueHangar.Cinematic. With begin set, after 153 s, or at
 * once on Return, it shows the hidden objects again, sets StateGame to 1 and destroys itself.
 * Otherwise, after 33 s it loads the scgrp1 web file, and Escape loads it at any time.
 */
using UnityEngine;

public class MovieJT : MonoBehaviour {
	public bool Active;
	public MovieTexture MovieSequence;
	GameObject DesactiveDuringMovie;
	GameObject Hangar;
	GameObject ImportSeparation;
	Vector3 transform_localScale = new Vector3(1, 1, 1);
	Vector3 transform_position = new Vector3(0.5f, 0.5f, 0);
	Rect guiTexture_pixelInset;
	/// <summary>
	/// -1 means not started; the first Active frame replaces it with Time.time.
	/// </summary>
	float time = -1;
	public bool begin;
	void Start() {
		audio.clip = MovieSequence.audioClip;
		// Cached before the objects are hidden, because GameObject.Find skips inactive objects;
		// showing them again depends on these references.
		DesactiveDuringMovie = GameObject.Find("DesactiveDuringMovie");
		Hangar = GameObject.Find("Hangar");
		ImportSeparation = GameObject.Find("Import_Separation");
		if(begin) {
			GameObject.Find("DesactiveDuringMovie").SetActiveRecursively(false);
		}
	}
	
	void Update () {
		if(Input.GetKeyDown (KeyCode.Escape)) {
			WWW MovieN = new WWW ("./scgrp1.unity3d");
			MovieN.LoadUnityWeb();
		}
		if(Active) {
			if(time == -1) {
				GeneralLabo.StateGame = 4;
				time = Time.time;
				GameObject.Find("Hangar_Sol").audio.Stop ();
				GameObject.Find("Mesh_Mur_separation").audio.Stop ();
				GameObject.Find("Hangar").SetActiveRecursively(false);
				GameObject.Find("Import_Separation").SetActiveRecursively(false);
				GameObject.Find("Light").SetActiveRecursively(false);
				Script_MusiqueHangar.Cinematic = true;
				this.GetComponent<AudioSource>().Play ();
			}
			guiTexture.texture = MovieSequence;
			transform.localScale = transform_localScale;
			transform.position = transform_position;
			guiTexture.pixelInset = guiTexture_pixelInset;
			MovieSequence.Play();
			
		}
		if(MovieSequence.isReadyToPlay)
		{
			guiTexture.enabled = true;
			
		}
		if(begin) {
			if((Time.time - time > 153 && Active) || Input.GetKey (KeyCode.Return)) {
				GeneralLabo.StateGame = 1;
				DesactiveDuringMovie.SetActiveRecursively(true);
				Hangar.SetActiveRecursively(true);
				ImportSeparation.SetActiveRecursively(true);
				Destroy(this.gameObject);
			}
		} else {
			if(Time.time - time > 33 && Active) {
				WWW MovieN = new WWW ("./scgrp1.unity3d");
				MovieN.LoadUnityWeb();
				enabled = false;
			}
		}
	}
}
