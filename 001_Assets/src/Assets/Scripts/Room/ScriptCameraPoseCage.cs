/*
 * `Start` gathers Kati's mesh, glasses and rifle transforms, the four container attachments, the
 * container and its position marker and the player, then clears `active` and sets `timer` to 0.
 * `Update` forces Kati's three meshes on and this object off only while the current time is before
 * `timer`. Because `timer` starts at 0, nothing happens until `timer` is given a future time.
 */
using System;
using UnityEngine;

[Serializable]
public class ScriptCameraPoseCage : MonoBehaviour
{
	public float timer;
	public GameObject katy;
	public GameObject container;
	public GameObject attache1;
	public GameObject attache2;
	public GameObject attache3;
	public GameObject attache4;
	public Transform posContainer;
	
	//Kati
	public Transform mesh_kati;
	public Transform mesh_Lunette;
	public Transform mesh_fusil;

	public void  Start (){
			mesh_kati =GameObject.FindWithTag("KatiMesh").transform;
			mesh_Lunette =GameObject.FindWithTag("LunetteMesh").transform;
			mesh_fusil =GameObject.FindWithTag("fusilMesh").transform;
			attache1 = GameObject.Find("AttacheContainer1");
			attache2 = GameObject.Find("AttacheContainer2");
			attache3 = GameObject.Find("AttacheContainer3");
			attache4 = GameObject.Find("AttacheContainer4");
			posContainer = GameObject.Find("containerPos").transform;
			container = GameObject.Find("Conteneur seul");
			katy = GameObject.FindWithTag("Player");
			active = false;
			timer = 0;
	}

	public void  Update (){
		if(Time.time<timer){
				mesh_kati.active = true;
				mesh_Lunette.active = true;
				mesh_fusil.active = true;
				transform.active = false;
		}
	}
	
	public void  Main (){}
}
