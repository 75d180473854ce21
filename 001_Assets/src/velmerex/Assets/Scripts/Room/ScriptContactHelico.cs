/*
 * Shows one of four hologram texts by enabling its `SetTexteEvent`, driven by `phaseDeJeu` from
 * the `ScriptEnregistrement` on this same object. Phases 0 to 3 show texts 1 to 4 in turn, and
 * each phase change after 0 turns off the previous text. Entering phase 1 also sets `isContacted`,
 * starts the helicopter landing and points the HUD minimap objective at "AtterrissagePath". The
 * `once1` to `once4` flags make each phase's actions run only once.
 */
using System;
using UnityEngine;

[Serializable]
public class ScriptContactHelico : MonoBehaviour
{

	//Les 4 Textes affichés par l'hologramme
	public GameObject TexteHelico1;
	public GameObject TexteHelico2;
	public GameObject TexteHelico3;
	public GameObject TexteHelico4;
	
	//Timer de la vidéo Helico
	public bool isContacted;
	public float fTimer;
	public bool  @bool ;

	//Timer de l'affichage du Texte Holo
	public bool once ;
	public bool once1 ;
	public bool once2 ;
	public bool once3 ;
	public bool once4 ;
	
	public float Timer;

	public void  Start (){
		TexteHelico1 = GameObject.Find("DummyTexte1");
		TexteHelico2 = GameObject.Find("DummyTexte2");
		TexteHelico3 = GameObject.Find("DummyTexte3");
		TexteHelico4 = GameObject.Find("DummyTexte4");
		Timer=0;
		fTimer=0;
		isContacted = false;
		@bool=true;
		//Texte holo
	
		once=true;
		once1=true;
		once2=true;
		once3=true;
		once4=true;

	
	}

	public void  Update (){
		// This needs a `ScriptEnregistrement` on the same GameObject, and it re-reads the phase
		// every frame.
		var phaseDeJeu =((ScriptEnregistrement)GetComponent("ScriptEnregistrement")).phaseDeJeu;	
		if( phaseDeJeu == 0 )
			{
				if(once1)
				{
				((Behaviour)TexteHelico1.GetComponent("SetTexteEvent")).enabled=true;
				once1=false;
				}
			}

		else if(phaseDeJeu == 1 )// Post premiere video
			{
				if(once2)
				{
				((Behaviour)TexteHelico1.GetComponent("SetTexteEvent")).enabled=false;
				((Behaviour)TexteHelico2.GetComponent("SetTexteEvent")).enabled=true;

				isContacted = true;
				((helicosp)GameObject.Find("helico").GetComponent("helicosp")).atterrissage=true;
				((Minimap2)GameObject.Find("HUD").GetComponent("Minimap2")).objectif = GameObject.Find("AtterrissagePath");
				once2=false;
				}
			}
	
		else if( phaseDeJeu == 2)
			{
				if(once3)
				{
				((Behaviour)TexteHelico2.GetComponent("SetTexteEvent")).enabled=false;
				((Behaviour)TexteHelico3.GetComponent("SetTexteEvent")).enabled=true;
				once3=false;
				}
			}

		else if( phaseDeJeu == 3 )// Post seconde video
			{
				if(once4)
				{
				((Behaviour)TexteHelico3.GetComponent("SetTexteEvent")).enabled=false;
				((Behaviour)TexteHelico4.GetComponent("SetTexteEvent")).enabled=true;
				once4=false;
				}
			}

		// Return hides all four texts on every frame it is held. Because each phase's flag is
		// already spent, a hidden text reappears only when the phase advances.
		if(Input.GetKey(KeyCode.Return)) {
			((Behaviour)TexteHelico1.GetComponent("SetTexteEvent")).enabled=false;
			((Behaviour)TexteHelico2.GetComponent("SetTexteEvent")).enabled=false;
			((Behaviour)TexteHelico3.GetComponent("SetTexteEvent")).enabled=false;
			((Behaviour)TexteHelico4.GetComponent("SetTexteEvent")).enabled=false;
		}
	}

	public void  Main (){}
}
