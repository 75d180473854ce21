/*
 * Runs the T-rex charge. Each frame it reads PlayerIn from the Arene's IsIn component. The first
 * time the player is in after nexxtime, it starts charging and gives the main camera to
 * SmoothLookAt. While charging it animates, locks player turning, enables the QTE button, stops
 * the path follower and eases toward the player. While idle it copies its pose to the Retour
 * object, and Replace restores that pose.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[System.Serializable]
public class Charge : MonoBehaviour {
	public Transform target;
	public bool on = false;
	public object aPosOrigine = null;
	public object aRotOrigine = null;
	public float nexxtime = 0;
	/// <summary>
	/// Latch that lets the charge start only once; nothing here resets it, so Replace does not
	/// re-arm the trigger.
	/// </summary>
	public int once = 0;
	public int PlayerIsIn = 0;
	public object played = null;
	public bool transit = false;
	public Transform MainCam;
	
	public void Start() {
		target = GameObject.FindWithTag("Player").transform;
		played = false;
		transit = false;
		MainCam = GameObject.Find("Camera").transform;
	}
	
	public void Update() {
		
		PlayerIsIn = RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(GameObject.FindWithTag("Arene").GetComponent("IsIn"), "PlayerIn"));
		
		if (Time.time > nexxtime && once == 0 && PlayerIsIn != 0) {
			on = true;
			RuntimeServices.SetProperty(MainCam.GetComponent("Player_Camera"), "enabled", false);
			RuntimeServices.SetProperty(MainCam.GetComponent("SmoothLookAt"), "on", true);
			once = 1;
		}
		
		if (on)
			if (target)	{
			    // Plays the run only when both axis gaps exceed 30; otherwise it plays the bite
			    // once, guarded by played.
			    if (abs(transform.position.x - target.position.x) > 30 && abs(transform.position.z - target.position.z) > 30) {
					((Animation)transform.GetComponent("Animation")).Play("Course");
				}
			    else {
					if (!RuntimeServices.ToBool(played)) {
					    ((Animation)transform.GetComponent("Animation")).Play("Course_Croque");
						played = true;
					}
				}
				RuntimeServices.SetProperty(transform.GetComponent("SmoothLookAt"), "on", true);
				GameObject gP = GameObject.FindWithTag("Player");
				RuntimeServices.SetProperty(gP.GetComponent("Player_Controller"), "SpeedTurn", 0);
				GameObject gB = GameObject.FindWithTag("BouleQTE");
				RuntimeServices.SetProperty(gB.GetComponent("CB_Bouton_trex"), "enabled", true);
				GameObject gT = GameObject.FindWithTag("TrexPath");
				RuntimeServices.SetProperty(gT.GetComponent("SplineInterpolator"), "enabled", false);
			    // Moves 2% of the remaining gap each frame; for example, 100 units away leaves 98
			    // after one frame, so the approach slows as it closes.
			    transform.position = Vector3.Lerp(transform.position, target.position, 0.02f);
			}
			else {
				Debug.Log("Charge : Pas de cible.");
			}
		else { //tant que le trex ne charge pas, on memorise sa position d'origine
			// Reset here so the bite can play again on the next charge.
			played = false;
			aPosOrigine = transform.position;
			aRotOrigine = transform.rotation;
			GameObject.FindWithTag("Retour").transform.position = (Vector3)aPosOrigine;
			GameObject.FindWithTag("Retour").transform.rotation = (Quaternion)aRotOrigine;
		}
	}
	
	public void Replace() {
		((Animation)transform.GetComponent("Animation")).Play("Marche");
		RuntimeServices.SetProperty(transform.GetComponent("SmoothLookAt"), "on", false);
		GameObject gP = GameObject.FindWithTag("Player");
		RuntimeServices.SetProperty(gP.GetComponent("Player_Controller"), "SpeedTurn", 20);
		// Relies on Update having stored the pose while idle; the casts need aPosOrigine and
		// aRotOrigine to hold a Vector3 and a Quaternion.
		transform.position = (Vector3)aPosOrigine;
		transform.rotation = (Quaternion)aRotOrigine;
		GameObject gB = GameObject.FindWithTag("BouleQTE");
		RuntimeServices.SetProperty(gB.GetComponent("CB_Bouton_trex"), "enabled", false);
		GameObject gT = GameObject.FindWithTag("TrexPath");
		RuntimeServices.SetProperty(gT.GetComponent("SplineInterpolator"), "enabled", true);
		on = false;
	}		

	
	public int abs(object nb) {
		int nb2  = 0;
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", nb, 0))) 
			nb2 = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Multiply", nb, -1));
		else
			nb2 = RuntimeServices.UnboxInt32(nb);
		return nb2;
	}
}
