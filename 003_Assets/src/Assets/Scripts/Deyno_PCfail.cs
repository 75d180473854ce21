/*
 * Chases the player once Fail is set. It plays its sound once, then steers through Deyno_Dumy1,
 * Deyno_Dumy2 and finally the player while moving with the CharacterController. Near the player it
 * jumps, and 0.9 seconds later Reset restores its start position and restarts QTE_2_3.
 */
using UnityEngine;

public class Deyno_PCfail : MonoBehaviour {

	GameObject Player ;
	GameObject Dumy1 ;
	GameObject Dumy2 ;
	GameObject QTE ;
	
	public bool Fail ;
	public float Speed ;
	
	Vector3 Origine ;
	
	/// <summary>
	/// -1 means no jump is under way; otherwise it holds the Time.time at which the jump began.
	/// </summary>
	float TimeReset ;
	
	Target TargetEnum;
	
	Quaternion Orientation ;
	
	CharacterController Controller ;
	
	bool Sound;
	
	// Use this for initialization
	void Start () {
		
		Dumy1 = GameObject.Find( "Deyno_Dumy1" ) ;
		Dumy2 = GameObject.Find( "Deyno_Dumy2" ) ;
		QTE = GameObject.Find( "QTE_2_3" ) ;
		
		Player = GameObject.FindWithTag("Player");
		if( Player == null ){
			Debug.LogError("PLayer not find");
			Debug.Break();
		}	
		Origine = transform.position ;
		
		TimeReset = -1 ;
		
		Fail = false ;
		
		
		
		Controller = (CharacterController)this.GetComponent( "CharacterController" ) ;
		
		TargetEnum = Target.Dumy1 ;
		
		Sound = false ;
		
	}
	
	/// <summary>
	/// Clearing Fail here makes the next Update take the audio-stop branch, because Sound is still
	/// true.
	/// </summary>
	void Reset(){
		Fail = false ;
		transform.position = Origine ;
		
		
		TimeReset = -1 ;
		
		TargetEnum = Target.Dumy1 ;
		QTE.GetComponent<QTE2_3>().Reset(1) ;
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if( Fail == true )
		{
			if( Sound == false ){
				this.audio.Play() ;
				Sound = true ;
			}
			
			if( TargetEnum == Target.Dumy1 ){
				Orientation = Quaternion.Slerp( transform.rotation , Quaternion.LookRotation(Dumy1.transform.position - transform.position ) , 10 * Time.deltaTime ) ;
				// Waypoints switch at 1.5 units, so the chase reaches the player only after
				// passing both dummies in order.
				if( Vector3.Distance(transform.position,Dumy1.transform.position) < 1.5 ){
					TargetEnum = Target.Dumy2 ;
				}
			}
			
			else if( TargetEnum == Target.Dumy2 ){
				Orientation = Quaternion.Slerp( transform.rotation , Quaternion.LookRotation(Dumy2.transform.position - transform.position ) , 10 * Time.deltaTime ) ;
				if( Vector3.Distance(transform.position,Dumy2.transform.position) < 1.5 ){
					TargetEnum = Target.Player ;
				}
			}
			
			else if( TargetEnum == Target.Player ){
				Orientation = Quaternion.Slerp( transform.rotation , 
					Quaternion.LookRotation(Player.transform.position + new Vector3(0,0,0) - transform.position )
					, 10 * Time.deltaTime ) ;
			}
			
			transform.rotation = Orientation ;
		
			if( Vector3.Distance(transform.position, Player.transform.position) < 4 )
			{
				animation.Play("Saut") ;
					if( TimeReset == -1 )
					{
						TimeReset = Time.time ;
					}
					// Example: if the jump starts at Time.time 12.0, the reset happens on the
					// first frame after 12.9.
					if( Time.time - TimeReset > 0.9 )
					{
						Reset() ;
					}
			}
			else
			{
				animation.Play("Course") ;
				// The constant -10 on y is added on every move and keeps pulling the controller
				// downward.
				Controller.Move( transform.forward*Speed + new Vector3(0,-10,0) ) ;
			}
			
		}
		
		else if( Sound == true )
		{
			audio.Stop() ;	
			Sound = false ;
		}
		
	}
}
