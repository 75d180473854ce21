using UnityEngine;

/// <summary>
/// Claw driven by the arrow keys while the player is within 5 units. State cycle: 0 idle, then 1
/// rising with a catch (or 5 rising empty), 2 raised, 3 lowering, 4 releasing, 5 rising, then back
/// to 0.
/// </summary>
public class PinceScript : MonoBehaviour {
	public float PinceSpeedMovement;
	private Vector3 Begin;
	private Vector3 End;
	bool IsMovingPince;
	private GameObject Player;
	private GameObject Pince;
	private GameObject DummyPince;
	private GameObject DummyPinceInverted;

	private GameObject PinceBegin;
	private GameObject PinceEnd;
	GameObject ObjectCatched;
	GameObject PinceCenter;

	private Vector3 Pince_UnitVectorMove;
	private float PinceOriginY;
	private int PinceAnimation;

	private bool isMoving;

	public static bool left;

	int State;
	
	// Use this for initialization
	void Start () {
		// Recuperation du point de depart de la Pince
		PinceBegin = GameObject.FindWithTag("Begin_Pince");
		// Recuperation du point d'arriver de la Pince
		PinceEnd = GameObject.FindWithTag("End_Pince");
		// Recuperation du perso
		Player = GameObject.FindWithTag("Player");
		//Recuperation de l'Objet
		Pince = GameObject.FindWithTag("Pince");
		//Recuperation du Centre du Basde Pince
		PinceCenter = GameObject.FindWithTag("BasDePince");
		//Recuperation de la Position future de la Pince
		DummyPince = GameObject.FindGameObjectWithTag("DummyPince");
		//Recuperation du Vecteur deplacement Pince.x,y,z
		Pince_UnitVectorMove.x = PinceBegin.transform.position.x - PinceEnd.transform.position.x;
		Pince_UnitVectorMove.y = PinceBegin.transform.position.y - PinceEnd.transform.position.y;
		Pince_UnitVectorMove.z = PinceBegin.transform.position.z - PinceEnd.transform.position.z;
		//Y de base de la pince
		PinceOriginY = PinceBegin.transform.position.y;

		//Norme du Vecteur
		float norme = Mathf.Sqrt(Pince_UnitVectorMove.x*Pince_UnitVectorMove.x+Pince_UnitVectorMove.y*Pince_UnitVectorMove.y+Pince_UnitVectorMove.z*Pince_UnitVectorMove.z);

		//Vecteur Unitaire de deplacement de la pince
		Pince_UnitVectorMove.x = Pince_UnitVectorMove.x / norme;
		// If the two markers share a position, the norm is zero and every component becomes NaN.
		Pince_UnitVectorMove.y = Pince_UnitVectorMove.y / norme;
		Pince_UnitVectorMove.z = Pince_UnitVectorMove.z / norme;

		ObjectCatched = null;
		State = 0;
	}

			/****************************/
			/* Deplacement de la Pince  */
			/****************************/
	void MovePince(){
		Vector3 origin = Pince.transform.position;
		RaycastHit hit;
		LayerMask layerData;
		Vector3 dest = (new Vector3(Pince.transform.position.x , Pince.transform.position.y + 10.0f,Pince.transform.position.z));
		Debug.DrawLine(origin, dest);

		//Deplacement de la Pince gauche droite par rapport a la position du player
		if(Input.GetKey("left") && !Pince.animation.isPlaying){
			// left is static, so other scripts see this frame's direction.
			left = true;
			isMoving = true;
			GameObject.FindGameObjectWithTag("DummyPince").GetComponent<SplineInterpolator>().enabled = true;
		}
		else if(Input.GetKey("right") && !Pince.animation.isPlaying){
			left = false;
			isMoving = true;
			GameObject.FindGameObjectWithTag("DummyPince").GetComponent<SplineInterpolator>().enabled = true;
		}
		//Traitement du State / Droppage / Ramassage
		else if(Input.GetKey("down") || State == 1 || State == 5  || State == 3 || State == 4) {
			layerData = 0;
			//Le State a 0 => Pince level 0 , Descend is air
			if(Pince.animation.isPlaying == false){
				if(State == 0){
					// Alternates each grab. 0 pairs Attraper with Remonter2, and 1 pairs Attraper2
					// with Remonter.
					if(PinceAnimation == 0) PinceAnimation = 1;
					else PinceAnimation = 0;

					//Joue animation descendre
					if(PinceAnimation == 0) Pince.animation.Play("Attraper");
					else if(PinceAnimation == 1) Pince.animation.Play("Attraper2");

					//Raycast pour detection du bidon
					for( int i=0; i<=4;i++){
						// + binds tighter than <<, so this is 1 << (10+i), layers 10 to 14 (i=2
						// gives 4096). The ray starts 10 above the claw and goes 100 down. When
						// several layers hit, the highest i wins.
						layerData = 1 << 10+i;
						if(Physics.Raycast(new Vector3(Pince.transform.position.x, Pince.transform.position.y + 10.0f,Pince.transform.position.z),new Vector3(0.0f , -1.0f, 0.0f), out hit, 100, layerData)) {//layer a 10 (Attrapable)
							//Attraper l'objet
							ObjectCatched = GameObject.FindWithTag("bidon"+(i+1));
							//Passe au state de remonte run
							State = 1;
						}
						
					}
					//Passe au state de remonte Air
					
					if(State == 0) State = 5;
					
				}else if(State == 3){ 
					//Joue animation descendre
					if(PinceAnimation == 0) Pince.animation.Play("Attraper");
					else if(PinceAnimation == 1) Pince.animation.Play("Attraper2");

					if(State == 3){
						//Passe au state de remonte run
						State = 4;
					}

				}else{

					
					// Every step below waits for the current animation to end before moving on.
					if(State ==1 || State == 5 ){
						if(Pince.animation.isPlaying == false){
							//Joue animation monter
							if(PinceAnimation == 0) Pince.animation.Play("Remonter2");
							else if(PinceAnimation == 1) Pince.animation.Play("Remonter");
							//Passe au State 2
							
							if(State ==1){
								State = 2;
							}else{
								State = 0;
							}
						}

					}else if(State == 2 && Pince.animation.isPlaying == false ){
							State = 3;
					}else if(State == 4 && Pince.animation.isPlaying == false ){
						//Depose l'objet sur la balance
						//Detacher le bidon
						ObjectCatched = null;
						State = 5;
					}else if(State == 5 && Pince.animation.isPlaying == false ){
						State = 0;
					}
				}
			}
		}

		// While held, the object is snapped 4 units under the claw centre every frame.
		if(ObjectCatched != null) 
			if(State == 2 || State == 3 || State == 4)
				ObjectCatched.transform.position = new Vector3(PinceCenter.transform.position.x,PinceCenter.transform.position.y-4, PinceCenter.transform.position.z);
	}

	// Update is called once per frame
	void Update () {
		//Distance  entre pince et perso
		Vector3 myposition = transform.position;
		Vector3 hisposition = Player.transform.position;
		Vector3 distance = Vector3.zero;
		distance.x = myposition.x - hisposition.x;
		distance.y = myposition.y - hisposition.y;
		distance.z = myposition.z - hisposition.z;
		
		// Both flags are cleared each frame and set again only while an arrow key is held in
		// range.
		left = false;
		isMoving = false;
		
		float maLong = Mathf.Sqrt(distance.x * distance.x + distance.y * distance.y + distance.z * distance.z);
		// The claw reacts only when the player is within 5 units of this object.
		if (maLong <=5) {
			MovePince();

		}
		if(isMoving && GameObject.FindGameObjectWithTag("DummyPince").GetComponent<SplineInterpolator>().enabled == true){
			// While moving, the claw copies the dummy's rotation and sits 14.6 units below it.
			Pince.transform.position=new Vector3(DummyPince.transform.position.x,DummyPince.transform.position.y-14.6f,DummyPince.transform.position.z);
			Pince.transform.rotation = DummyPince.transform.rotation;
		}
	}

	

}
