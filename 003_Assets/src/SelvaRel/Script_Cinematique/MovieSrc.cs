/*
 * Plays the intro movie full-screen on this GUI texture with the cursor hidden, and loads
 * scLaboratoire 154 s after Start.
 */
using UnityEngine;

public class MovieSrc : MonoBehaviour {
	public static bool Streaming;
	public MovieTexture MovieSequence;
	public MovieTexture MovieSequenceFin;
	public Texture2D Tuto_Page1;
	public Texture2D Tuto_Page2;
	public Texture2D Tuto_Page3;
	WWW test;
	public static int Cinematique =1;
	Vector3 transform_localScale = new Vector3(1, 1, 1);
	Vector3 transform_position = new Vector3(0.5f, 0.5f, 0);
	Rect guiTexture_pixelInset;
	float time;

	void Start() {
		
		guiTexture.texture = MovieSequence;
		time = Time.time;
	}
	void LoadScene() {
		if(Cinematique == 1)
		Application.LoadLevel("scLaboratoire");
	}
	void Update () {
		Screen.showCursor = false;
		
		
		// The layout and Play are applied again every frame while the texture is the movie, which
		// this class keeps from Start onward.
		if(guiTexture.texture == MovieSequence)
		{
			guiTexture.texture = MovieSequence;
			transform.localScale = transform_localScale;
			transform.position = transform_position;
			guiTexture.pixelInset = guiTexture_pixelInset;
			MovieSequence.Play();
			
		}
		// The texture stays hidden until the movie is ready to play.
		if(MovieSequence.isReadyToPlay)
		{
			guiTexture.enabled = true;
			
		}
		if(Time.time - time > 154) {
			Application.LoadLevel("scLaboratoire");
		}
	}
}
