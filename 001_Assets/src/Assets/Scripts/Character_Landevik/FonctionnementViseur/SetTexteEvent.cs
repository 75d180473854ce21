/*
 * Draws a dialogue box with one text line per entry in Chaine, 20 pixels apart, whenever Chaine is
 * not empty. The style is taken from the HUD in Awake. The constructor gives Chaine an empty
 * array, so nothing is drawn unless lines are set.
 */
using UnityEngine;

[System.Serializable]
public class SetTexteEvent : MonoBehaviour {

    int         CB_NombreString = 0;
    public string[] Chaine;
    GUIStyle    Style;
    public Texture2D BoiteDeDialogue ;

    public SetTexteEvent() {
        this.Chaine = new string[CB_NombreString];
    }
    public void Awake() {
        this.Style  = GameObject.Find("HUD").GetComponent<CB_HUDGeneral>().CB_Style;
    }
    public void Start() {
    }
    public void Update() {
    }
    public void OnGUI () { 
        if(this.Chaine.Length > 0)
        {
            GUI.DrawTexture( new Rect( 5 , 450 / 768f * Screen.height , Screen.width - 10 , 200 ) , BoiteDeDialogue) ;
            for(int i = 0 ; i < this.Chaine.Length ; i ++ )
            {
                // Each field is limited to 100 characters.
                GUI.TextField(new Rect(50  / 1024f * Screen.width, 470 / 768f * Screen.height + 20 + ( i * 20 ), Screen.width, 20), this.Chaine[i], 100, Style);
            }
        }
    }
}
