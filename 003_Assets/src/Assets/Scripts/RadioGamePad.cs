using UnityEngine;

// la radio : l'appel de dialogue demandé (identifiant et index dans sa liste), le nombre d'informations données,
// et si le texte en cours est fini
public class RadioGamePad : MonoBehaviour {
	public static bool TexteFinished;
	public static int Information;
	public static string PJDialog_CallID;
	public static int PJDialog_ListDialogIndex;
}
