using UnityEngine;
using System;
using Boo.Lang.Runtime;

[Serializable]
public class CageAerienne : MonoBehaviour {
	public GameObject centre;
	public float delaiChgtDirection;
	public float vitesse;
	public Quaternion rotation;
	public float tailleZone;
	
	private float myTimer;
	
	public bool insideZone;
	public Vector3 nextPos;

	public GameObject katy;
	public bool notKicked;
	public bool once;

	/// <summary>
	/// Start overwrites the zone size, delay and speed, so inspector values for these have no
	/// effect.
	/// </summary>
	public void Start() {
		once = true;
		notKicked = true;
		katy = GameObject.FindWithTag("Player");
		nextPos = centre.transform.position;
		
		tailleZone = 300;
		delaiChgtDirection = 7;
		myTimer = Time.time + delaiChgtDirection;
		vitesse = 30;
		insideZone = false;
	}
	

	
	public void Update () {
		
		insideZone = Vector3.Distance(transform.position, centre.transform.position) < tailleZone; //on est dans la zone ?
		
		Debug.Log(RuntimeServices.GetProperty(katy.GetComponent("CB_Tir"), "CB_Cible"));

		// Once the player's CB_Cible is this object, notKicked stays false; only Start sets it
		// true.
		if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(katy.GetComponent("CB_Tir"), "CB_Cible"), transform.gameObject))
			notKicked = false;

		// once limits this block to one run: the first frame within 200 units after being
		// targeted.
		if (Vector3.Distance(transform.position, katy.transform.position) < 200 && !notKicked && once){
			once = false;
			RuntimeServices.SetProperty(GetComponent("CageAerienne"), "enabled", true);
			RuntimeServices.SetProperty(GetComponent("CageAerienne"), "centre", GameObject.Find("CentreCagePtero"));
			RuntimeServices.SetProperty(GetComponent("ScriptAttaquePtero"), "enabled", false);
			// Adds 1 to compteurPtero through the runtime, so each cage counts only once.
			RuntimeServices.SetProperty(GameObject.Find("TriggerPoseCage").GetComponent("ScriptPoseCage"), "compteurPtero", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.GetProperty(GameObject.Find("TriggerPoseCage").GetComponent("ScriptPoseCage"), "compteurPtero"), 1));
		}
		
		
		// Within 25 units this runs every frame; clearing insideZone sends the cage toward the new
		// centre this frame.
		if (Vector3.Distance(transform.position, katy.transform.position) < 25) {
			RuntimeServices.SetProperty(GetComponent("CageAerienne"), "centre", GameObject.Find("CentreCagePtero"));
			RuntimeServices.SetProperty(GetComponent("CageAerienne"), "enabled", true);
			insideZone = false;
			RuntimeServices.SetProperty(GetComponent("ComeToMe"), "enabled", false);
		}
		
		
		//quand le temps est écoulé
		if (Time.time > myTimer) {  
			//on décide du prochain point
			nextPos = transform.position + UnityEngine.Random.insideUnitSphere * 500;
			//le timer est réinitialisé
			myTimer = Time.time + delaiChgtDirection;
			// Integer Range excludes its max, so the height changes by -5 to 4 units.
			nextPos.y = transform.position.y + UnityEngine.Random.Range(-5, 5);
			// On calcule la rotation pour atteindre le point
			rotation = Quaternion.LookRotation(nextPos - transform.position);
		}
		
		
		//on est sorti de la zone
		if (!insideZone) {
			// Leaving the zone overrides any random point and pushes the next direction change a
			// full delay away.
			nextPos = centre.transform.position; // on va vers le centre
			myTimer = Time.time + delaiChgtDirection;    //on choisit la nouvelle direction
			rotation = Quaternion.LookRotation(nextPos - transform.position);  //on calcule la rotation
		}
		
		
		// The turn eases by deltaTime, while the move goes straight toward nextPos at vitesse
		// units per second.
		transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime);   //on elabore la transition vers la nouvelle direction
		transform.Translate((nextPos - transform.position).normalized * Time.deltaTime * vitesse, Space.World);  //on déplace l'objet
	}	
}
