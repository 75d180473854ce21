using UnityEngine;
using System;

[Serializable]
public class CagePromenade : MonoBehaviour {
	public GameObject centre;
	public float delaiChgtDirection;
	public float vitesse;
	public Quaternion rotation;
	public float tailleZone;
	
	private float myTimer;
	
	public bool insideZone;
	public Vector3 nextPos;
	public Vector3 deplacementCourant;
	public Vector3 positionPrecedente;
	
	/// <summary>
	/// The delay, speed and zone size come from the inspector and are not set here.
	/// </summary>
	public void Start(){
		nextPos = centre.transform.position;
		myTimer = Time.time + delaiChgtDirection;
		deplacementCourant = transform.position;
		positionPrecedente = transform.position;
	}
	
	
	public void Update () {
		// A frame without movement keeps the last non-zero step.
		if (positionPrecedente != transform.position)
			deplacementCourant = transform.position - positionPrecedente;
		positionPrecedente = transform.position;
		// The zone is a circle in the x-z plane; height is ignored.
		insideZone = Vector2.Distance(new Vector2(transform.position.x, transform.position.z), new Vector2(centre.transform.position.x, centre.transform.position.z)) < tailleZone; //on est dans la zone ?
		// Rising more than 0.1 or falling more than 0.2 in one step counts as leaving the zone.
		if (deplacementCourant.y > 0.1F || deplacementCourant.y < 0.2F * (-1))
			insideZone = false;
		
		//quand le temps est ecoule
		if (Time.time > myTimer) {  
			//on decide du prochain point
			nextPos = transform.position + UnityEngine.Random.insideUnitSphere * 500;
			//le timer est reinitialise
			myTimer = Time.time + delaiChgtDirection;
			// Keeping the current height keeps the wander horizontal.
			nextPos.y = transform.position.y;
			// On calcule la rotation pour atteindre le point
			rotation = Quaternion.LookRotation(nextPos - transform.position);
		}
		
		//on est sorti de la zone
		if (!insideZone) {
			nextPos = centre.transform.position; // on va vers le centre
			nextPos.y = transform.position.y;
			myTimer = Time.time + delaiChgtDirection;    //on choisit la nouvelle direction
			rotation = Quaternion.LookRotation(nextPos - transform.position);  //on calcule la rotation
		}
		
		transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime);   //on elabore la transition vers la nouvelle direction
		transform.Translate((nextPos - transform.position).normalized * Time.deltaTime * vitesse, Space.World);  //on deplace l'objet
		
	}
}
