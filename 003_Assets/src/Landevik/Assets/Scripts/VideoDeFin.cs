/*
 * Plays the end movie on a GUITexture with its audio, first silencing and disabling scene objects,
 * then loads scMenu after 55 seconds.
 */
using UnityEngine;

public class VideoDeFin : MonoBehaviour {

	public bool Active;
	public MovieTexture MovieSequence;
	private Vector3 transform_localScale;
	private Vector3 transform_position;
	private Rect guiTexture_pixelInset;
	private float time;

	void Start () {
 
		Active = true;
		this.audio.clip = MovieSequence.audioClip;
		time = -1;
		// Saved once so that Update can reapply scale, position and inset on every frame while
		// Active.
		transform_localScale = transform.localScale; transform_position = transform.position; guiTexture_pixelInset = guiTexture.pixelInset;
		
	}

	void Update () {

		if (Active) 
		{
			// -1 marks the first active frame, so sounds are stopped and objects disabled only
			// once, and the 55-second timer starts here.
			if(time == -1)
			{
			GameObject.Find("HelicoInGame").audio.Stop();
			GameObject.Find("Son1").audio.Stop();
			GameObject.Find("Son2").audio.Stop();
			GameObject.FindWithTag("PluieLandevik").audio.Stop();
			GameObject.Find("DummyEntites").SetActiveRecursively(false);
			GameObject.Find("DummyObjet").SetActiveRecursively(false);
			GameObject.Find("DummyFonctionsInGame").active = false ;
			
			this.audio.Play();
			time = Time.time;
			}
			
			this.guiTexture.texture = MovieSequence;
			transform.localScale = transform_localScale;
			transform.position = transform_position;
			this.guiTexture.pixelInset = guiTexture_pixelInset;
			MovieSequence.Play ();
		}
		
		if (MovieSequence.isReadyToPlay)
			guiTexture.enabled = true;

		if((Time.time - time) > 55.0f && Active)
		{
			Application.LoadLevel("scMenu");
		}

	}
}
