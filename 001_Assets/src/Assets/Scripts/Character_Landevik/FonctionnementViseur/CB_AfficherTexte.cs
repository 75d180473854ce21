/*
 * Draws up to 50 text entries stored in parallel arrays that share one slot index. An entry is
 * either stacked in the HUD column or floating in its own rectangle. The two add methods append at
 * CB_NombreTexte. CB_SetActive and CB_SetTexte take a 1-based ID, so the first entry added is ID
 * 1. OnGUI draws only the active entries. The style is read from the HUD object's CB_HUDGeneral in
 * Start, so that object must exist before this component starts.
 */
using UnityEngine;

[System.Serializable]
public class AfficherTexte : MonoBehaviour {

    int CB_NombreTexte;
    Vector2[] CB_Position;
    Vector2[] CB_Taille;
    string[] CB_String;
    bool[] CB_Active;
    bool[] CB_InHUD; 

    GUIStyle Style;

    public void Start () {
        CB_NombreTexte = 0 ;
        // The capacity of 50 is fixed: adding a 51st entry throws IndexOutOfRangeException.
        CB_Position = new Vector2[ 50 ];
        CB_Taille = new Vector2[ 50 ];
        CB_String = new string[ 50 ] ;
        CB_Active = new bool[ 50 ] ;
        CB_InHUD = new bool[ 50 ] ;
        Style   = GameObject.Find("HUD").GetComponent<CB_HUDGeneral>().CB_Style;
    }

    public void OnGUI () {
        // n counts the inactive entries seen so far, floating ones included. Each later HUD line
        // moves up by 20 for each one, so hidden lines leave no gap. With entry 0 active, entry 1
        // inactive and entry 2 active, entry 2 is drawn at y = 20 + 40 - 20 = 40.
        int n = 0 ;
        for ( int i = 0  ; i < this.CB_NombreTexte ; i ++ )
         if( this.CB_Active[ i ])
         {
          if( this.CB_InHUD[ i ])
            {
                GUI.TextField( new Rect( 175 , 20 + ( i * 20 ) - ( n * 20 ) , Screen.width , 20 ) , this.CB_String[ i ] , this.Style );
            }
          else
            if( ! this.CB_InHUD[ i ])
              {
                  GUI.TextField( new Rect( this.CB_Position[ i].x , this.CB_Position[ i].y , this.CB_Taille[ i].x , this.CB_Taille[ i].y ) , this.CB_String[ i ] , this.Style );
              }
         }
         else
            {
                n ++ ;
            }
    }

    public void CB_SetActive ( int _ID , bool _Bool ) {
        // Converts the 1-based ID into an array index, so ID 0 gives index -1 and throws.
        _ID -- ;
        this.CB_Active[ _ID ] = _Bool ;
    }

    public void CB_SetTexte ( int _ID , string _Texte ) {
        _ID -- ;
        this.CB_String[ _ID ] = _Texte ;
    }

    public void CB_SetNewTexteInHUD ( string _Texte ) {
        this.CB_NombreTexte ++ ;
        this.CB_String  [ this.CB_NombreTexte -1 ] = _Texte ;
        this.CB_Active  [ this.CB_NombreTexte -1 ] = true   ;
        this.CB_InHUD   [ this.CB_NombreTexte -1 ] = true   ;
    }


    public void CB_SetNewTexteFlottant ( Vector2 _Position  , Vector2 _TailleFenetre , string _Texte ) {
        this.CB_NombreTexte ++ ;
        this.CB_Position    [ this.CB_NombreTexte -1 ] = _Position          ;
        this.CB_Taille      [ this.CB_NombreTexte -1 ] = _TailleFenetre     ;
        this.CB_String      [ this.CB_NombreTexte -1 ] = _Texte             ;
        this.CB_Active      [ this.CB_NombreTexte -1 ] = true               ;
        this.CB_InHUD       [ this.CB_NombreTexte -1 ] = false              ;
    }

}
