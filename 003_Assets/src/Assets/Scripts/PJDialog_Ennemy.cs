using UnityEngine;

// dialogue d'un personnage (sur "GestionPJ") : PJDialog_Activate affiche l'appel demandé à la radio
// (RadioGamePad.PJDialog_CallID) pendant DureeDialogue secondes, puis le texte est fini
public class PJDialog_Ennemy : MonoBehaviour {
	
	public static bool PJDialog_Active;
	
	const float DureeDialogue = 5f;
	float PJDialog_Debut;
	
	public void PJDialog_Activate()
	{
		PJDialog_Active = true;
		RadioGamePad.TexteFinished = false;
		PJDialog_Debut = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		if (PJDialog_Active && Time.time - PJDialog_Debut >= DureeDialogue) {
			PJDialog_Active = false;
			RadioGamePad.TexteFinished = true;
		}
	}
	
	void OnGUI() {
		if (PJDialog_Active) {
			Rect aRect = new Rect(100, Screen.height - 130 + 20, (Screen.width - 200), 50);
			GUI.Label(aRect, RadioGamePad.PJDialog_CallID + " " + RadioGamePad.PJDialog_ListDialogIndex);
		}
	}
}
