/*
 * Reads the game phase from the Player's `ScriptEnregistrement` each frame to choose the
 * pterosaur's flying zone. In phase 1, once `firstTime` on "TriggerMonteeHelico" is false, the
 * zone centres on "PrefabHelicoContainer" with `tailleZone` set to 100. In phase 2, the zone moves
 * to "CentreCagePtero" with size 300 and `ComeToMe` is disabled.
 */
using System;
using UnityEngine;

[Serializable]
public class ScriptAttaquePtero : MonoBehaviour
{
	public bool boolUrgence;

	public void  Start (){
		boolUrgence=false;
	}

	public void  Update (){
		if( ((ScriptEnregistrement)GameObject.FindWithTag("Player").GetComponent("ScriptEnregistrement")).phaseDeJeu == 1 && !boolUrgence && ((ScriptMonteeHelico)GameObject.Find("TriggerMonteeHelico").GetComponent("ScriptMonteeHelico")).firstTime == false){
			((CageAerienne)GetComponent("CageAerienne")).centre = GameObject.Find("PrefabHelicoContainer");
			((CageAerienne)GetComponent("CageAerienne")).tailleZone = 100;
		}
		
		if( ((ScriptEnregistrement)GameObject.FindWithTag("Player").GetComponent("ScriptEnregistrement")).phaseDeJeu == 2 ){
			((CageAerienne)GetComponent("CageAerienne")).centre = GameObject.Find("CentreCagePtero");
			((CageAerienne)GetComponent("CageAerienne")).tailleZone = 300;
			((Behaviour)GetComponent("ComeToMe")).enabled = false;
			// This latch means that after phase 2 has been seen, the phase 1 zone is never applied
			// again.
			boolUrgence=true;
		}
	}



	public void  Main (){}
}
