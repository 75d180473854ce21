using UnityEngine;

public class Ascenceur : MonoBehaviour {

	GameObject Player ;// Le player 
	GameObject Dummy ;// La position de la porte
	
	// Use this for initialization
	
	bool Down ; // Variable de descente 
	bool Ferme ; // La porte a commence a se fermer
	
	
	
	void Start () {
		
		Player = GameObject.Find("Player");
		Dummy = GameObject.FindGameObjectWithTag("DummyAscenceur");
		
		if( Player == null || Dummy == null )
		{
			Debug.LogError("Impossible de trouver le player ou le dummy") ;
			Debug.DebugBreak() ;
		}
	}
	
	
	void Update () {
		
		// The object is looked up by name every frame. Ferme latches true once Close has been seen
		// playing, and it is never cleared here.
		bool Fermeture = GameObject.Find("Scene_QTE_2_3_Ascenseur_V2").animation.IsPlaying("Close") ;
		if( Fermeture )
			Ferme = true ;
		
		// On test si le player est suffisament proche et le QTE terminer 
		if( Vector3.Distance(Dummy.transform.position,Player.transform.position) < 8 && Ferme
			&& Fermeture == false )
		{
			// The lift descends only after the door has started and then finished closing, with
			// the player within 8 units of the door dummy.
			Down = true ; // bool pour indiquer d'aller vers le bas 
		}
		else
		{
			Down = false ; // On n'avance plus 
		}
		
		
		if( Down == true )// Si on est dans le if on avance 
		{
			// Lerp toward y=0 by 0.2*deltaTime each frame. At 60 fps y shrinks about 0.33% per
			// frame, so the lift slows as it nears the bottom.
			transform.position =new Vector3(
				transform.position.x , 
				Mathf.Lerp( transform.position.y , 0 ,0.2f*Time.deltaTime ) ,
									transform.position.z);// On descent de maniere non lineaire 
		}
		
		// This is checked every frame whatever Down is, so a start below 1.5 loads the movie scene
		// at once.
		if ( transform.position.y < 1.5 )// Lorsqu'on est en bas 
		{
			MovieSrc.Cinematique = 2 ;
			Application.LoadLevel("scMovie");
		}
	}
}
