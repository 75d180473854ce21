using UnityEngine;

/// <summary>
/// Chase cutscene state machine started by the player entering the trigger. Each Update either
/// advances one state or waits for a clip to finish.
/// </summary>
public class course_poursuite :  MonoBehaviour {
	
	// joueur
	private GameObject joueur ;
	
	// animation
	private GameObject anim ;
	
	// camera
	private GameObject cam_poursuite ;
	
	private GameObject mesh_dino ;
	private GameObject mesh_joueur ;
	private GameObject mesh_jeep ;
	
	// true si c'est le tout le personnage rentre en collision avec la poursuite
	private bool onAnimation = false ;
	
	/// <summary>
	/// 0-1 boarding; 2-7 first QTE, retried through 5-6; 8-13 run and second QTE, retried through
	/// 12-13; 100-102 ending. 102 has no case, so the machine idles there.
	/// </summary>
	int state = 0 ;
	
	// activation des qte
	private bool qte1 = false ; // droite
	private bool qte1_reussi = false ;
	
	private bool qte2 = false ;
	private bool qte2_reussi = false ;
	
	
	public Texture droite ;
	public Texture bas ;
	
	private float ratioX ;
	private float ratioY ;
	
	
	
	// Use this for initialization
	void Start () {
		
		joueur = GameObject.FindWithTag("Player") ;
		
		// anime 
		anim = GameObject.FindWithTag("QTE_deynonichus") ;
		
		// camera 
		cam_poursuite = GameObject.FindWithTag("camera_deyno") ;
		
		// les mesh sont desactive de base 
		mesh_dino = GameObject.FindWithTag("mesh_deyno") ;
		
		mesh_joueur = GameObject.FindWithTag("mesh_deyno_joueur") ;
		
		mesh_jeep = GameObject.FindWithTag("mesh_deyno_jeep") ;
		
		mesh_dino.renderer.enabled = false ;
		mesh_joueur.renderer.enabled = false ;
		mesh_jeep.renderer.enabled = false ;
	}
	
	void OnGUI()
	{
		// Rects are laid out for 1024x768 and scaled. At 2048x1536 the first button is 500x260 at
		// (1400,500).
		ratioX = Screen.width /1024.0f ; 
		ratioY = Screen.height /768.0f ;  
		
		// qte 1 
		
		if( qte1 )
		{	
			Rect zone = new Rect(700*ratioX,250*ratioY,250*ratioX,130*ratioY ) ;
		
			if( GUI.Button( zone , droite ) )	
			{
				// Set only on click and never cleared, so a success stays recorded across retries.
				qte1_reussi = true ;
			}
			
		}
		
		// qte 2 
		
		if( qte2 )
		{
			Rect zone = new Rect(300*ratioX,100*ratioY,130*ratioX,250*ratioY ) ;
		
			if( GUI.Button( zone , bas ) )	
			{
				qte2_reussi = true ;
			}
		}
	
	}
	
	
	// Update is called once per frame
	void Update () {
		
		if( onAnimation )
		{
			switch( state )
			{
				case 0 :
					// Case 0 runs once: it shows the meshes and switches the main camera to the
					// chase camera with CameraType 2.
					state = 1 ;
					// afficher les mesh 
					mesh_dino.renderer.enabled = true ;
					mesh_joueur.renderer.enabled = true ;
					mesh_jeep.renderer.enabled = true ;
				
					
					// activae la camera 
					GameObject.FindWithTag("MainCamera").GetComponent<Player_Camera>().PlayerTarget = cam_poursuite ;
					Player_Camera.CameraType = 2 ;
				
					// lance l'animation main le perso monte dans la jeep
					anim.animation.Play("perso monte dans jeep") ;
					
					break ;
				case 1 :
					if( !anim.animation.IsPlaying("perso monte dans jeep") )
					{
						state = 2 ;
					}
				
					break ;
				
				case 2 :
				
					state = 3 ;
					// active la QTE 
					qte1 = true ;
					
					anim.animation.Play("animation jeep et dino avant qte") ;
					
					break; 
				
				case 3 :
					
					if( !anim.animation.IsPlaying("animation jeep et dino avant qte") )
					{
						// permet de remettre a une vitesse normal l'anim 
						anim.animation["animation jeep et dino avant qte"].speed = 1 ;
					
						// desactive le Qte
						qte1 = false ;
						
						// The result is read only after the clip ends, so a click at any time
						// during the clip counts.
						if( qte1_reussi )
						{
							state = 4 ;
						}
						else
						{
							state = 5 ;	
						}
					}
				
					break ;
				
				case 4 :
					// lance animation qte reussi et passe state 7 
					anim.animation.Play("qte1 reussi") ;
					state = 7 ;
					break ;
				case 5 :
					// lance animation qte loupe puis passe state 6
					anim.animation.Play("qte1 loupe") ;
					state = 6 ;
					break ;
				
				case 6 :
					// attend la fin de l'animation qte loupe puis passe state = 2
					if( !anim.animation.IsPlaying("qte1 loupe"))
					{
						// A miss replays from state 2, which re-enables the button and restarts
						// the pre-QTE clip.
						state = 2 ;	
					} 
					break ;
				
				case 7 :
					// attend la fin de l'animtion qte reussi qui passe a state = 8 
					if( !anim.animation.IsPlaying("qte1 reussi") )
					{
						// on anime la jeep pour qu'elle parcours la riviere 
						anim.animation.Play("Jeep parcourt la rivière" ) ;
						state = 8 ;
					}
				
					break ;
				
				case 8 :
					if( !anim.animation.IsPlaying("Jeep parcourt la rivière") )
					{
						// le dino court lance animation dino court 
						anim.animation.Play("Dino court vers le conteneur") ;
						state = 9 ;
						
					}
				
					break ;
				
				case 9 :
					if( !anim.animation.IsPlaying("Dino court vers le conteneur") )
					{
						// lance qte deux et main lance la derniere anim 
						anim.animation.Play("qte pour fermer les portes") ;
						// The button shows while the door clip plays; state 10 hides it when the
						// clip ends.
						qte2 = true ;
						state = 10 ;
					}
				
					break ;
				
				case 10 :
				
					if( !anim.animation.IsPlaying("qte pour fermer les portes"))
					{
						qte2 = false ;
						if( qte2_reussi )
						{
							state = 11 ;
						}
						else
						{
							state = 12 ;	
						}
					}
				
				
					break ;
				
				case 11 :
					// lance animation pour appuyer 
					
					anim.animation.Play("perso appuie" ) ;
					state = 100 ;
					
					break ;
				
				case 12 :
					// lance animation qte loupe puis attend la fin et retourne au state 8 
					anim.animation.Play("qte2 loupe") ;
					
					state = 13 ;
				
					break ;
					
				
				case 13 :
					if( !anim.animation.IsPlaying("qte2 loupe") )
					{
						// State 8 finds the river clip already finished, so a miss replays the
						// dino run at once.
						state = 8 ;	
					}
					break ;
				
				case 100 :
					if( !anim.animation.IsPlaying("perso appuie") )
					{
						// The jeep mesh stays visible; state 101 then places the player 3 units
						// along x and 1 up from it.
						mesh_dino.renderer.enabled = false ;
						mesh_joueur.renderer.enabled = false ;
						state = 101 ;
					}
				
					break ;
				case 101 :
					// placer le joueur a coter de la jeep
					joueur.transform.position = mesh_jeep.transform.position + new Vector3( 3,1,0 ) ;
				
					// remettre la camera du joueur 
					GameObject.FindWithTag("MainCamera").GetComponent<Player_Camera>().PlayerTarget = joueur ;
					Player_Camera.CameraType = 1 ;
				
					state = 102 ;
					break ;
			}
			
			// modifier position finale de la camera au cas ou la sa orientation finale 
			Player_Camera.PosCamera_QTE = cam_poursuite.transform.position ;
			Player_Camera.RotCamera_QTE = cam_poursuite.transform.rotation ;
			
		}
		
	}
	
	void OnTriggerEnter( Collider other )
	{
		// Compared with the tagged player found in Start. onAnimation is never cleared, so
		// re-entry does not restart the sequence.
		if( other.gameObject == joueur )
		{
			onAnimation = true ;	
		}
		
	}
}
