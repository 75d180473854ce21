/*
 * Draws the main HUD overlay. Update gathers the values to show: the current objective from the
 * Minimap2 on CB_GOHUD, the distance to it, the player's shot count and fatigue. OnGUI draws them
 * at positions given for a 1024×768 layout and scaled to the screen. The overlay is hidden while
 * vision mode is on. A debug key shows or hides the custom pointer. The system cursor is hidden at
 * start.
 */
using UnityEngine;

[System.Serializable]
public class CB_HUDGeneral : MonoBehaviour {

    public Texture2D CB_Pointeur ;
    public Texture2D CB_HUD ;
    public Texture2D LT_BarreFatigue ;

    public bool CB_PointeurActif ;
    public bool CB_HUDActif ;
    public GUIStyle CB_Style ;

    public GameObject CB_GOHUD ;

    public KeyCode  CB_DEBUG_TOUCHE_CURSEUR ;

    int     distancePO  ;
    int     NbrTir      ;
    float   LandevikFatigue;
    GameObject Perso ;
    GameObject Objectif;
    public void Start () {
        Perso = GameObject.FindWithTag("Player");
        Screen.showCursor = false;
        this.Objectif = null ;
    }

    public void Update () {
        // Without CB_GOHUD these values keep their last values, or their defaults if never set.
        if( CB_GOHUD )
        {
            Objectif = CB_GOHUD.GetComponent<Minimap2>().objectif;
            CalculDistance() ;
            NbrTir = Perso.GetComponent<CB_Tir>().NbTir;
            // Fatigue is turned into a bar width of up to 120 on the 1024-wide layout. At half
            // fatigue this gives 60, which is 112.5 pixels on a 1920-wide screen.
            LandevikFatigue = ( Perso.GetComponent<Player_Controller>().Fatigue / 
                             Perso.GetComponent<Player_Controller>().MaxFatigue ) * 120 ;
        }
        if( Input.GetKeyDown(CB_DEBUG_TOUCHE_CURSEUR) )
        {
            this.CB_PointeurActif = ! this.CB_PointeurActif ;
        }
    }

    public void OnGUI () {
        // GUI.depth 2 sets the drawing order of this OnGUI against other scripts' GUI.
        GUI.depth   = 2 ;
        if( CB_HUD && CB_HUDActif && ! CB_ModeVision.CB_ModeVisionActive)
        {
            GUI.DrawTexture( new Rect( 0 , 0 ,Screen.width , Screen.height ) , CB_HUD );
            // Positions are scaled from the reference layout. For example, x = 860/1024 × 1920 =
            // 1612.5 on a 1920-wide screen.
            GUI.TextField(new Rect(860  / 1024f * Screen.width, 720 / 768f * Screen.height, 100, 100), NbrTir.ToString(), CB_Style);
        }
        if( CB_Pointeur && this.CB_PointeurActif )
             GUI.Label( new Rect( Input.mousePosition.x , Screen.height - Input.mousePosition.y , 30 , 30 ) , CB_Pointeur ); // Pointeur FPS
        if( Objectif )
        GUI.TextField(new Rect(795  / 1024f * Screen.width, 710 / 768f * Screen.height, 100, 100), distancePO.ToString(), CB_Style);
        if( LT_BarreFatigue )
            GUI.DrawTexture( new Rect ( 853  / 1024f * Screen.width, 688 / 768f * Screen.height, LandevikFatigue /1024f * Screen.width , 5 ) , LT_BarreFatigue) ;

    }

    public void CalculDistance () {
        if(Objectif)
        distancePO = (int)Vector3.Distance(Perso.transform.position, Objectif.transform.position);
    }

}
