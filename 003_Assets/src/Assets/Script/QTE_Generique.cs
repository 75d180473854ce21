using UnityEngine;

// QTE générique : une fois lancé, affiche le bouton du QTE à l'écran et compte à rebours (en images) ;
// le joueur qui clique le bouton avant la fin du compte à rebours gagne (Win).
public class QTE_Generique : MonoBehaviour {
	
	public Texture Texture_QTE;
	
	public bool Win;
	public int CompteARebour;
	
	// position du bouton à l'écran (en pixels, depuis le haut à gauche)
	public float PositionX;
	public float PositionY;
	
	bool QTE_Active;
	
	// lance le QTE : bouton au centre de l'écran, 200 images pour réagir
	public void Launch()
	{
		enabled = true;
		Win = false;
		CompteARebour = 200;
		PositionX = Screen.width / 2 - 64;
		PositionY = Screen.height / 2 - 64;
		QTE_Active = true;
	}
	
	// Update is called once per frame
	void Update () {
		if (QTE_Active) {
			CompteARebour--;
			
			if (CompteARebour < 0) {
				QTE_Active = false;
			}
		}
	}
	
	void OnGUI() {
		if (QTE_Active) {
			Rect position = new Rect(PositionX, PositionY, 128, 128);
			
			if (GUI.Button(position, Texture_QTE)) {
				Win = true;
				QTE_Active = false;
			}
		}
	}
}
