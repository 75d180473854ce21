using System;
using UnityEngine;

[Serializable]
public class ScriptCriBaby : MonoBehaviour
{
	public float monTimer;//quand il à peur
	public float monTimer2;//quand pas peur!
	public float delaiCri;//durée du regard dans le vide
	public float tempsCri;
		
	//pour le son
	public AudioClip cri ;
	public bool  entrainDeCrier ;
	
	//pour initialiser le repositionnement des agents
	public bool initialise;
	public GameObject mamanTRex;
	public GameObject baby;	
	
	/// <summary>
	/// The first cry comes 5 s after start. monTimer2 starts at now, so on the first frame walking
	/// is switched back on.
	/// </summary>
	public void  Start (){
		monTimer=Time.time+5;
		monTimer2=Time.time;
		
		mamanTRex = GameObject.Find("MamanTRex");
		baby = GameObject.Find("BabyTRex");
		entrainDeCrier=false;
		initialise=false;
		
	}

	public void  Update (){
		// Each cry is scheduled by monTimer. The cry ends one second after its scheduled time
		// unless monTimer is pushed forward again.
		if(Time.time>monTimer){
			// This reads monTimer before it is rescheduled below, so it uses the time of the cry
			// that just fired.
			monTimer2=monTimer+1; // si on a pas peur on reprend le timer
			((Behaviour)GetComponent("CagePromenade")).enabled=false;
			AudioSource.PlayClipAtPoint(cri,transform.position);
			((Animation)transform.GetComponent("Animation")).Play("cri");
			entrainDeCrier=true;
			
			// The mother is only called when the two are under 110 units apart.
			if(entrainDeCrier&&Vector3.Distance(baby.transform.position, mamanTRex.transform.position) < 110){
					((Behaviour)mamanTRex.GetComponent("CagePromenade")).enabled = false;
					((ComeToMe)mamanTRex.GetComponent("ComeToMe")).nom = "BabyTRex";
					((Behaviour)mamanTRex.GetComponent("ComeToMe")).enabled = true;
					((ComeToMe)mamanTRex.GetComponent("ComeToMe")).posVerrouillee=false;
			}
			
			//qd il est arrivé eet que sa maman vient le rejoindre il s' arrette de crier
			if(abs(transform.position.x - mamanTRex.transform.position.x)<15 ){
				if(abs(transform.position.z - mamanTRex.transform.position.z)<15 ){
					((Behaviour)GetComponent("CagePromenade")).enabled=true;
					monTimer= Time.time+delaiCri;
					((Animation)transform.GetComponent("Animation")).Play("marche");
					((Behaviour)mamanTRex.GetComponent("CagePromenade")).enabled = true;
					entrainDeCrier = false;
				}
				else{
					monTimer= Time.time+2;
				}
			}
			else{
				monTimer= Time.time+2;
			}
			
			// In phase 2 every wait is 4 s longer.
			if( ((ScriptEnregistrement)GameObject.FindWithTag("Player").GetComponent("ScriptEnregistrement")).phaseDeJeu==2 ){
				monTimer+=4;
			}
			//maj du centre de la cage du bebe dino
			if( ((ScriptEnregistrement)GameObject.FindWithTag("Player").GetComponent("ScriptEnregistrement")).phaseDeJeu==2 && !initialise ){
				((CagePromenade)GameObject.Find("BabyTRex").GetComponent("CagePromenade")).centre = GameObject.Find("DummyCentrePhase2");
				// initialise keeps the cage centre switch to a single time.
				initialise=true;
			}
		}
	
		if(Time.time>monTimer2){
			((Behaviour)GetComponent("CagePromenade")).enabled=true;
			((Animation)transform.GetComponent("Animation")).Play("marche");
			entrainDeCrier=false;
		}

	}
	
	/// <summary>
	/// Rounds to the nearest int, so 14.4 gives 14 and 14.6 gives 15.
	/// </summary>
	public int abs (object nb){
		var n=0;
		if(Convert.ToSingle(nb)<0) {
		 n=Convert.ToInt32(Convert.ToSingle(nb)*-1);
		}
		else {
			 n=Convert.ToInt32(nb);
		}
		return n;
	}
	
	public void  Main (){}
}
