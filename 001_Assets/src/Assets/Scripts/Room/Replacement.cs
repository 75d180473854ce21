/*
 * Puts the T-Rex back on its patrol after the QTE demo sequence. Another script sets `on`. While
 * `on` is true, the T-Rex button component stays disabled every frame. Once `Time.time` passes
 * `DemoTime`, the script restores the T-Rex, Kati, glasses and rifle renderers, hands control from
 * the demo camera back to the player camera and eases this object toward the "Retour" transform.
 * When it is close enough on x and z, it re-arms attack, charge, the player look-at and the path
 * spline, then clears `on`.
 */
using System;
using UnityEngine;

[Serializable]
public class Replacement : MonoBehaviour
{
	public Transform target;
	public bool on=false;
	public Transform anim_TREX_QTE;
	public Transform mesh_kati;
	public Transform mesh_Lunette;
	public Transform mesh_fusil;
	public Transform mesh_Trex;
	
	//nouveau
	public Transform DemoCam;
	public float DemoTime=0;
	public Transform Bouton;
	public Transform MainCam;
	

	public void  Start (){
		target=GameObject.FindWithTag("Retour").transform;
		anim_TREX_QTE =GameObject.Find("QTE_TREX_KATI").transform;
		mesh_kati =GameObject.FindWithTag("KatiMesh").transform;
		mesh_Lunette =GameObject.FindWithTag("LunetteMesh").transform;
		mesh_fusil =GameObject.FindWithTag("fusilMesh").transform;
		mesh_Trex =GameObject.FindWithTag("TrexMesh").transform;
		
		//nouveau
		DemoCam =GameObject.Find("CameraDemo").transform;
		Bouton = GameObject.FindWithTag("BouleQTE").transform;
		MainCam = GameObject.Find("Camera").transform;
	}

	public void  Update (){
		if (on) {
			((Behaviour)Bouton.GetComponent("CB_Bouton_trex")).enabled = false;
			// `DemoTime` starts at 0, so unless something sets it, the restore begins on the first
			// frame `on` is true.
			if (Time.time > DemoTime) {
				((QTE_Trex)anim_TREX_QTE.GetComponent("QTE_Trex")).on = false;
				((Renderer)mesh_Trex.GetComponent("SkinnedMeshRenderer")).enabled = true;
				((Renderer)mesh_kati.GetComponent("SkinnedMeshRenderer")).enabled = true;
				((Renderer)mesh_Lunette.GetComponent("SkinnedMeshRenderer")).enabled = true;
				((Renderer)mesh_fusil.GetComponent("SkinnedMeshRenderer")).enabled = true;
				((CamDemo)DemoCam.GetComponent("CamDemo")).on = false;
				((Behaviour)MainCam.GetComponent("Player_Camera")).enabled = true;
				((SmoothLookAt)MainCam.GetComponent("SmoothLookAt")).on=false;
				((Animation)transform.GetComponent("Animation")).Play("Marche") ;
				((SmoothLookAt)transform.GetComponent("SmoothLookAt")).target=target;
				GameObject player = GameObject.FindWithTag("Player");
				((Player_Controller)player.GetComponent("Player_Controller")).SpeedTurn = 20;
				// Each frame covers 1% of the remaining gap. For example, 100 units becomes 99
				// after one frame, so the object only approaches the target and needs a tolerance
				// rather than an equality test.
				transform.position = Vector3.Lerp(transform.position, target.transform.position, 0.01f);
				// `abs` rounds to the nearest integer. A gap of 1.6 becomes 2 and fails the test,
				// so arrival needs a gap of less than 1.5 units on both x and z.
				if(abs(transform.position.x -target.transform.position.x )<2)
					if(abs(transform.position.z -target.transform.position.z )<2){
						((Attaque)transform.GetComponent("Attaque")).on=true;
						((Charge)transform.GetComponent("Charge")).on=false;
						((Behaviour)transform.GetComponent("Charge")).enabled=true;
						((SmoothLookAt)transform.GetComponent("SmoothLookAt")).on=false;
						((SmoothLookAt)transform.GetComponent("SmoothLookAt")).target=player.transform;
						var targetObj = GameObject.FindWithTag("TrexPath");
						((Behaviour)targetObj.GetComponent("SplineInterpolator")).enabled=true;
						transform.rotation = target.transform.rotation;
						((Charge)transform.GetComponent("Charge")).nexxtime = Time.time + UnityEngine.Random.Range(10, 20);//arbitrer 1st time
						((Charge)transform.GetComponent("Charge")).once = 0;
						((Animation)transform.GetComponent("Animation")).Play("Marche_Regard_Gauche");
						// Clearing `on` makes the arrival setup run once per activation.
						on = false;
					}
			}
		}	
	}

	/// <summary>
	/// Returns the magnitude converted with `Convert.ToInt32`, which rounds halves to even. For
	/// example, -3.7 gives 4 and 2.5 gives 2.
	/// </summary>
	public int abs(object nb){
		var n = 0;
		if(Convert.ToSingle(nb)< 0)
		n=Convert.ToInt32(Convert.ToSingle(nb)*-1);
		else 
		n=Convert.ToInt32(nb);
		return n;
	}
	
	public void  Main (){}
}
