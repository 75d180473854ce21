/*
 * Plays the closing cutscene once CB_QTEChasmosaure reports the capture, then loads the next
 * content from a web bundle. Start hides the dinosaur, container and helicopter props. Update
 * polls the shared static capture flag and calls StartAnimFin, which swaps to the cutscene camera
 * and shows the props while Phase1 plays. When Phase1 ends, Update chains Phase2, and when Phase2
 * ends it starts EndAnimFin. CB_Phase, CB_Start and CB_End gate each transition so every step runs
 * once. OnGUI draws a shaking loading screen while the bundle downloads.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CB_FinQTE  : MonoBehaviour {
	
	/// <summary>
	/// Set to 1 when Phase1 starts and to 2 when Phase2 starts; Update checks it together with the
	/// animation state to move to the next phase.
	/// </summary>
	private int CB_Phase;															// phases du QTE
	/// <summary>
	/// True means the sequence is armed but not launched. StartAnimFin clears it, and that also
	/// lets the phase checks in Update run.
	/// </summary>
	private bool CB_Start = false;													// sequence en cours
	private bool CB_End = false;													// sequence finie
	
	// Dino
	public GameObject CB_Anim = null;												// animation du cc d'appat
	public GameObject CB_Chasmosaure = null;										// storyboard
	public GameObject CB_Cam = null;												// camera qui servira a une vue
	public GameObject CB_Conteneur = null;											// conteneur pour caputrer
	// Helico
	public GameObject CB_Helico = null;												// helico pour capturer
	public GameObject CB_CableHelico = null;										// cable de lhelico
	public GameObject CB_HelicoDeleted = null;										// spot deplacement helico
	public GameObject CB_Particle = null;											// effet speciaux
	public GameObject CB_PaleHelico = null;											// pale de l'helico qui vont tourner
	// Chargement
	public Texture2D CB_Chargement = null;											
	public Texture2D CB_Filtre = null;
	private int CB_TremblementFiltre = 0;	
	// Sons
	public AudioSource CB_Son = null;
	private bool playSound = false;
	private bool playSound1 = true;
	// WebPlayer
	private bool Loading = false;

	//======================================================================================================================
	
	// Use this for initialization
	public void Start () {
		Loading = false;
		CB_Phase = 1;
		CB_Start = true;
		CB_End = false;
		CB_Chasmosaure.renderer.enabled = false;
		CB_Conteneur.renderer.enabled = false;
		CB_Helico.renderer.enabled = false;
		CB_CableHelico.renderer.enabled = false;
		CB_Particle.particleEmitter.enabled = false;
		CB_PaleHelico.renderer.enabled = false;
		CB_Anim.animation.Stop ();

		// sons
		playSound = false;
		playSound1 = true;
	}
	
	//======================================================================================================================
	
	// Update is called once per frame
	public void Update () {
		// Once Phase1 passes 0.2 s, playSound1 is cleared so the sound is queued only once. The
		// block below plays it and clears playSound on the same frame.
		if (CB_Anim.animation["Phase1"].time > 0.2f && playSound1) {											// pream anim
			playSound = true;
			playSound1 = false;
		}
		
		if (playSound) {
			CB_Son.Play();
			playSound = false;
		}

		if (CB_QTEChasmosaure.CB_ChasmosaureCapture == true && CB_Start == true) {								// lancement sequence
			StartAnimFin ();
		}

		// The CB_Start check keeps this from firing before StartAnimFin, while Phase1 is not yet
		// playing.
		if (CB_Anim.animation.IsPlaying ("Phase1") == false && CB_Phase == 1 && CB_Start == false) {				// fin phase 1 debut 2
			CB_Anim.animation.Stop();
			CB_Anim.animation.Play ("Phase2");
			CB_Chasmosaure.renderer.enabled = false;
			CB_Phase = 2;
		}
		
		// EndAnimFin sets CB_End first, so the coroutine starts only once even though Phase2 stays
		// stopped on later frames.
		if (CB_Anim.animation.IsPlaying ("Phase2") == false && CB_Phase == 2 && CB_Start == false && CB_End == false) {	// fin sequence
			StartCoroutine(EndAnimFin());
		} 
	} 
	
	//======================================================================================================================
	
	public void StartAnimFin() {
		CB_Anim.animation.Play ("Phase1");
		(GameObject.Find ("Main Camera").GetComponent (typeof(Camera))as Camera).enabled = false;
		(CB_Cam.GetComponent (typeof(Camera))as Camera).enabled = true;
		CB_Chasmosaure.renderer.enabled = true;
		CB_Conteneur.renderer.enabled = true;
		CB_Helico.renderer.enabled = true;
		CB_CableHelico.renderer.enabled = true;
		CB_PaleHelico.renderer.enabled = true;
		CB_Particle.particleEmitter.enabled = true;
		Destroy(CB_HelicoDeleted.transform.gameObject);
		CB_Start = false;
	}

	//======================================================================================================================

	public IEnumerator EndAnimFin() {
		CB_End = true;
		(GameObject.Find ("Main Camera").GetComponent (typeof(Camera))as Camera).enabled = true;
		(GameObject.FindWithTag ("Player").GetComponent ("Player_Controller")as MonoBehaviour).enabled = true;
		(GameObject.Find ("Main Camera").GetComponent (typeof(Camera))as Camera).enabled = true;

		Loading = true;
		WWW bundle = new WWW("./scgrpTrex.unity3d");
		
		// Waits for the download to finish before LoadUnityWeb uses the bundle.
		yield return bundle;
		
		bundle.LoadUnityWeb();

		print ("coucou");
		yield break;
	}

	//======================================================================================================================
	
	public void OnGUI() {
		if (Loading == true) {
			GUI.depth = 0;
			// Integer Random.Range excludes its maximum, so the offset is between -10 and 9; a new
			// value on each GUI call makes the filter overlay jitter.
			CB_TremblementFiltre = Random.Range (-10, 10);
			GUI.DrawTexture(new Rect( 0 , 0, Screen.width, Screen.height ), CB_Chargement);
			GUI.DrawTexture(new Rect( CB_TremblementFiltre , CB_TremblementFiltre, Screen.width, Screen.height ), CB_Filtre);
		}
	}
}
