/*
 * Runs the hologram menu. Tab shows or hides the main hologram, its tab objects and its lights,
 * but only while vision mode is off. Setting the static CB_RequestQuit while the hologram is shown
 * also closes it. While the hologram is shown, the arrow keys move a 1-based cursor over
 * CB_NombreOnglet tabs and wrap at both ends. UpdateTextureHologrammePrincipale is called every
 * frame with the cursor position. It sets the main material and chooses the objects that belong to
 * the selected tab. CB_HologrammeActif is static and is read by other components, such as
 * CB_OngletHologramme, to follow the menu state.
 */
using UnityEngine;

[System.Serializable]
public class CB_HologrammeMenuNavigation : MonoBehaviour {

    public int CB_NombreOnglet ;

    public GameObject   CB_CurseurHologramme ;

    public Material     [] CB_RenduHologramme ;
    public Material     [] CB_RenduHologrammeSecondeCouche ;

    public GameObject   CB_HologrammePrincipal ;
    public GameObject   [] CB_HologrammeOnglet ;
    public GameObject   [] CB_LightHologramme ;

    public GameObject   CB_Objectif;
    public GameObject   CB_PosPerso ;
    public GameObject   CB_Texte3D ;

    int     CB_PositionCurseur ;
    bool    CB_DansMenu ;
    public static bool CB_RequestQuit ;
    public static bool CB_HologrammeActif;

    /// <summary>
    /// These arrays are sized from CB_NombreOnglet at construction, which is before serialized
    /// values are applied. The arrays used at runtime are the ones set in the inspector.
    /// </summary>
    public CB_HologrammeMenuNavigation () {
        this.CB_RenduHologramme = new Material[CB_NombreOnglet];
        this.CB_RenduHologrammeSecondeCouche = new Material[CB_NombreOnglet] ;
        this.CB_HologrammeOnglet = new GameObject[CB_NombreOnglet];
        this.CB_LightHologramme = new GameObject[CB_NombreOnglet] ;
    }

    public void Start () {
        this.CB_PositionCurseur = 1 ;
        this.CB_DansMenu = false ;
        CB_RequestQuit = false ;
        // Start and Update use light indices 0 to 4 and tab indices 0 to 2. At least five lights
        // and three tabs must therefore be assigned.
        this.CB_LightHologramme[0].GetComponent<Light>().enabled = false ; 
        this.CB_LightHologramme[1].GetComponent<Light>().enabled = false ;
    }

    public void Update () {
        // Both triggers only toggle the state, so a quit request closes the hologram only when it
        // is shown, and is then cleared. If no toggle happens the request stays set until the
        // hologram is next shown.
        if( ( ! CB_ModeVision.CB_ModeVisionActive && Input.GetKeyDown(KeyCode.Tab) ) || ( CB_HologrammeMenuNavigation.CB_RequestQuit && CB_HologrammeMenuNavigation.CB_HologrammeActif ) )
        {
            CB_HologrammeMenuNavigation.CB_HologrammeActif = !  CB_HologrammeMenuNavigation.CB_HologrammeActif ;
            // Each element is toggled rather than set, so these renderers and lights must all
            // start in the same state as CB_HologrammeActif, or they stay out of step.
            this.CB_HologrammePrincipal.renderer.enabled = ! this.CB_HologrammePrincipal.renderer.enabled ;
            this.CB_LightHologramme[0].GetComponent<Light>().enabled = ! this.CB_LightHologramme[0].GetComponent<Light>().enabled ;
            this.CB_LightHologramme[1].GetComponent<Light>().enabled = ! this.CB_LightHologramme[1].GetComponent<Light>().enabled ;
            // The map and text objects are always hidden here. When the menu opens they are shown
            // again in the same frame by UpdateTextureHologrammePrincipale below.
            this.CB_Objectif.renderer.enabled = false ;
            this.CB_PosPerso.renderer.enabled = false ;
            this.CB_Texte3D.renderer.enabled = false ;
            for( int i = 0 ; i < 3 ; i ++ )
            {
                this.CB_HologrammeOnglet[i].renderer.enabled = ! this.CB_HologrammeOnglet[i].renderer.enabled ;
                this.CB_LightHologramme[i+2].GetComponent<Light>().enabled = ! this.CB_LightHologramme[i+2].GetComponent<Light>().enabled ;
            }
            if( CB_HologrammeMenuNavigation.CB_RequestQuit )
                CB_HologrammeMenuNavigation.CB_RequestQuit = false ;
        }
        if ( CB_HologrammeMenuNavigation.CB_HologrammeActif)
        {
            if ( Input.GetKeyDown(KeyCode.UpArrow ) )
            {
                // Up moves the cursor one step down in local y. The wrap values 5.5 and 4.5 fit
                // two tabs: at position 1 with y 5.5, Up gives position 2 with y 4.5, and Up again
                // gives position 1 with y 5.5.
                if( this.CB_PositionCurseur >= this.CB_NombreOnglet )
                {
                    this.CB_PositionCurseur = 1 ;
                    this.CB_CurseurHologramme.transform.localPosition = new Vector3( this.CB_CurseurHologramme.transform.localPosition.x , 5.5f , this.CB_CurseurHologramme.transform.localPosition.z ) ;
                }
                else 
                {
                    this.CB_PositionCurseur ++ ;
                    this.CB_CurseurHologramme.transform.localPosition = new Vector3( this.CB_CurseurHologramme.transform.localPosition.x , this.CB_CurseurHologramme.transform.localPosition.y -1 , this.CB_CurseurHologramme.transform.localPosition.z );
                }
            }
            else if ( Input.GetKeyDown(KeyCode.DownArrow) )
            {
                // Down is the reverse of Up. From position 1 it wraps to the last tab at y 4.5,
                // and otherwise it moves the cursor up one unit.
                if( this.CB_PositionCurseur <= 1 )
                {
                    this.CB_PositionCurseur = this.CB_NombreOnglet ;
                    this.CB_CurseurHologramme.transform.localPosition = new Vector3( this.CB_CurseurHologramme.transform.localPosition.x , 4.5f , this.CB_CurseurHologramme.transform.localPosition.z ) ;
                }
                else 
                {
                    this.CB_PositionCurseur -- ;
                    this.CB_CurseurHologramme.transform.localPosition = new Vector3( this.CB_CurseurHologramme.transform.localPosition.x , this.CB_CurseurHologramme.transform.localPosition.y +1 , this.CB_CurseurHologramme.transform.localPosition.z );
                }
            }

            UpdateTextureHologrammePrincipale( this.CB_PositionCurseur );
        }
    }

    public void UpdateTextureHologrammePrincipale ( int _CB_ID ) {
        // Only tabs 1 and 2 are handled. Any other cursor value leaves the material and the shown
        // objects as they are.
        switch ( _CB_ID ) {
            case 1: // En cas d'activation de l'onglet de la minimap ...
                this.CB_HologrammePrincipal.renderer.material   =   CB_RenduHologramme                          [ 0 ] ;
                this.CB_Objectif.renderer.enabled               = true ;
                this.CB_PosPerso.renderer.enabled               = true ;
                this.CB_Texte3D.renderer.enabled                = false ;
            break ;
            case 2: // En cas d'activation de l'onglet de la carte visuel de la kafedall_
                this.CB_HologrammePrincipal.renderer.material   =   CB_RenduHologramme                          [ 1 ] ;
                this.CB_Objectif.renderer.enabled               = false ;
                this.CB_PosPerso.renderer.enabled               = false ;
                this.CB_Texte3D.renderer.enabled                = true ;
            break ;
        }   
    }

}
