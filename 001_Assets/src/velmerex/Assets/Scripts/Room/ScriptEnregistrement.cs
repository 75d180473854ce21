/*
 * Holds `phaseDeJeu`, which other scripts read from the Player, and handles recording and
 * replaying the baby T-Rex cry. In phase 2, a left click within `epsilon` of "BabyTRex" records
 * the cry if shoot mode is off and the baby is crying. Recording moves the game to phase 3,
 * retargets the minimap and moves the helicopter container to the origin. Each later click with
 * shoot mode off replays the cry and may call "MamanTRex" toward "Landevik".
 */
using System;
using UnityEngine;

[Serializable]
public class ScriptEnregistrement : MonoBehaviour
{
	public int epsilon;
	public int estEnregistre;
	public int enLecture;//si on lit l' enregistrement
	public float timerLecture;
	
	//infos sur baby qui crie
	public GameObject baby;
	public GameObject mamanTRex;	

	public int phaseDeJeu;
	

	
	public void Awake(){
		// `Awake` runs before any `Start`, so 80 replaces any inspector value before the distance
		// test is used.
		epsilon=80;
	}
	

	public void  Start (){
		baby = GameObject.Find("BabyTRex");
		mamanTRex = GameObject.Find("MamanTRex");
		estEnregistre = 0;
		enLecture = 0 ;
		// Starting the deadline at the current time keeps `enLecture` at 0 until the first
		// playback.
		timerLecture = Time.time;
	}

	public void  Update (){
		// Recording is tested first and replay sits under `else`, so the recording click does not
		// also replay. `estEnregistre` is set only here, so replay works only after a recording.
		if((phaseDeJeu == 2)&&(Input.GetMouseButtonDown(0))&&(Vector3.Distance(transform.position, baby.transform.position) < epsilon)&& (CB_ModeVision.CB_ModeShootActive == false)&&(((ScriptCriBaby)baby.GetComponent("ScriptCriBaby")).entrainDeCrier==true))
		{
			estEnregistre=1;
			phaseDeJeu = 3 ;
			GameObject objectif = GameObject.Find("Objectif");
			((MiniMap)objectif.transform.GetComponent("MiniMap")).cible = GameObject.Find("Objectif_4");
			GameObject.Find("PrefabHelicoContainer").transform.position = new Vector3( 0, 0, 0 );
		}
		else if(estEnregistre==1 && Input.GetMouseButtonDown(0) && CB_ModeVision.CB_ModeShootActive == false)
		{
			AudioSource.PlayClipAtPoint((AudioClip)((ScriptCriBaby)baby.GetComponent("ScriptCriBaby")).cri,transform.position);
			enLecture=1;
			timerLecture = Time.time + 2;
			
			//replacement mamantrex
			if(Vector3.Distance(mamanTRex.transform.position,transform.position)<200){
				((Behaviour)mamanTRex.GetComponent("CagePromenade")).enabled = false;
				((ComeToMe)mamanTRex.GetComponent("ComeToMe")).nom = "Landevik";
				((Behaviour)mamanTRex.GetComponent("ComeToMe")).enabled = true;
				((ComeToMe)mamanTRex.GetComponent("ComeToMe")).posVerrouillee=false;
			}
		}
		// `enLecture` returns to 0 two seconds after the latest playback. For example, a click at
		// t=10 keeps it at 1 until the first frame after t=12.
		if(Time.time>timerLecture)
		{
			enLecture=0;
		}
	}

	public void  Main (){}
}
