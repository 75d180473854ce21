/*
 * Streams a movie from a web address at Start and shows it on this GUI texture, playing it once it
 * is ready.
 */
using UnityEngine;

public class Movie : MonoBehaviour {
	MovieTexture MovieSequence;
	string url ="http://media.example/download/Dino/Sequence01.ogg";

	void Start() {
		WWW MovieDownload = new WWW(url);
		MovieSequence = MovieDownload.movie;
	}
	
	void Update () {
		
		if(MovieSequence.isReadyToPlay)
		{
			MovieSequence.Play();
			guiTexture.enabled = true;
			print ("Play Vidéo !");
			
		}
		guiTexture.texture = MovieSequence;
	}
}
