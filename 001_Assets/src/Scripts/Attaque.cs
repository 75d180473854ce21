/*
 * Catches the player once they come within 15 units on both x and z. On that frame it disables
 * player control, the QTE button and the path follower. After this object's animation stops, it
 * plays the Croque bite, hides the character meshes, starts the demo camera and Replacement, and
 * sets the player's vie to 0. Start must run first to cache the tagged transforms.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;

[Serializable]
public class Attaque : MonoBehaviour {
	public Transform target;
	public bool on = true;
	public Transform DemoCam;
	/// <summary>
	/// Bridges the two phases of Update: it is set on capture and reset after the bite, so that
	/// sequence runs once.
	/// </summary>
	public object isDead;
	public Transform anim_TREX_QTE;
	public Transform mesh_kati;
	public Transform mesh_Lunette;
	public Transform mesh_fusil;
	public Transform mesh_Trex;
	
	public void Start() {
		target = GameObject.FindWithTag("Player").transform;
		isDead = false;
		anim_TREX_QTE = GameObject.Find("QTE_TREX_KATI").transform;
		mesh_kati = GameObject.FindWithTag("KatiMesh").transform;
		mesh_Lunette = GameObject.FindWithTag("LunetteMesh").transform;
		mesh_fusil = GameObject.FindWithTag("fusilMesh").transform;
		mesh_Trex = GameObject.FindWithTag("TrexMesh").transform;
		
		DemoCam = GameObject.Find("CameraDemo").transform;
	}
	
	public void Update() {
		if (on) {
			// This is a square test rather than a circle: dx = 10, dz = 14 passes both checks,
			// while dx = 16 fails whatever dz is.
			if (abs(transform.position.x - target.position.x) < 15) {
				if (abs(transform.position.z - target.position.z) < 15) {
					RuntimeServices.SetProperty(target.GetComponent("Player_Controller"), "enabled", false);
					GameObject gB = GameObject.FindWithTag("BouleQTE");
					RuntimeServices.SetProperty(gB.GetComponent("CB_Bouton_trex"), "enabled", false);
					Transform tP = GameObject.FindWithTag("TrexPath").transform;
					RuntimeServices.SetProperty(tP.GetComponent("SplineInterpolator"), "enabled", false);
					Transform MainCam = GameObject.FindWithTag("MainCamera").transform;
					
					isDead = true;
					on = false;
				}
			}
		}
		
		else if (RuntimeServices.ToBool(isDead) && !GetComponent<Animation>().isPlaying) {
			anim_TREX_QTE.active = true;
			RuntimeServices.SetProperty(anim_TREX_QTE.GetComponent("QTE_Trex"), "on", true);
			RuntimeServices.SetProperty(mesh_Trex.GetComponent("SkinnedMeshRenderer"), "enabled", false);
			RuntimeServices.SetProperty(mesh_kati.GetComponent("SkinnedMeshRenderer"), "enabled", false);
			RuntimeServices.SetProperty(mesh_Lunette.GetComponent("SkinnedMeshRenderer"), "enabled", false);
			RuntimeServices.SetProperty(mesh_fusil.GetComponent("SkinnedMeshRenderer"), "enabled", false);
			DemoCam.active = true;
			RuntimeServices.SetProperty(DemoCam.GetComponent("CamDemo"), "on", true);
			((Animation)anim_TREX_QTE.GetComponent("Animation")).Play("Croque");
			RuntimeServices.SetProperty(transform.GetComponent("Charge"), "enabled", false);
			// A Time.time of 20 gives a DemoTime of 25.5.
			RuntimeServices.SetProperty(transform.GetComponent("Replacement"), "DemoTime", Time.time + 5.5f);
			RuntimeServices.SetProperty(transform.GetComponent("Replacement"), "on", true);
			RuntimeServices.SetProperty(target.GetComponent("IsAlive"), "vie", 0);
			isDead = false;
		}
	}
	
	/// <summary>
	/// Absolute value via runtime operator dispatch on a boxed number: -7 is multiplied by -1 to
	/// give 7, and 7 passes through unchanged.
	/// </summary>
	public int abs(object nb) {
		int nb2 = 0;
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", nb, 0))) {
			nb2 = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Multiply", nb, -1));
		}
		else {
			nb2 = RuntimeServices.UnboxInt32(nb);
		}
		return nb2;
	}
}
