using UnityEngine;

public class MiniMap : MonoBehaviour {

	public GameObject cible;// Target ou le pointdes objectif 
	public bool objectif = false ;// Active l'animation d'apparition d'une cible objectif 
	public bool Perso = false ;// Active la rotation de la cible independament de la camera 
	public Vector2 sizeMap = new Vector2(10,10) ;// La taille de la map reelle 
	public Quaternion Rotation ;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if( cible != null )// Verifie si l'on n'a bien une target a afficher  
		{
			
			
			// Maps world x/z in [0, sizeMap] to local [5, -5]. With sizeMap 10, world x 2.5 gives
			// 5 - 2.5 = 2.5.
			transform.localPosition = new Vector3(
				5 - cible.transform.position.x/sizeMap.x * 10 ,
				0.1f ,
				5 - cible.transform.position.z/sizeMap.y * 10 ) ;
				
			if( objectif == true )// Animation d'un point objectif 
			{
				transform.localScale += new Vector3( 0.08f * Time.deltaTime , 
					0.08f * Time.deltaTime ,
					0.08f * Time.deltaTime );
				
				// Scale grows 0.08 per second and snaps back to 0.02 once every axis reaches 0.1,
				// giving about a one-second pulse from 0.02.
				if(transform.localScale.x >= 0.1f )				
					if(transform.localScale.y >= 0.1f )
						if(transform.localScale.z >= 0.1f )
							transform.localScale = new Vector3( 0.02f ,0.02f , 0.02f );
				
			}
			
			if( Perso == true )// Fonction pour orienter un personnage dans une direction donnée 
			{
		
				// The rotation applied here is the one computed on the previous frame; the next
				// line prepares the one for the following frame.
				transform.localRotation = Rotation ;
				Rotation.eulerAngles = new Vector3(0 , cible.transform.eulerAngles.y , 0 ) ;
			}
			
			
		}
		
		else
		{
			// Hidden once cible is null; nothing here shows it again.
			this.renderer.enabled = false ;
		}
	}
	
	
	
	
}
