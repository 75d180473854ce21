/*
 * Shows CB_Rayon when the hologram menu opens and hides it when the menu closes. CB_Activation
 * records which change is expected next, so each renderer change happens only once per transition
 * and not every frame.
 */
using UnityEngine;

[System.Serializable]
public class CB_OngletHologramme : MonoBehaviour {

    bool CB_Activation;
    public GameObject CB_Rayon;

    public void Start () {
        CB_Activation = true;
    }

    public void Update () {
        if( CB_HologrammeMenuNavigation.CB_HologrammeActif && CB_Activation ) 
        {
            CB_Activation = false ; 
            this.CB_Rayon.renderer.enabled = true ;
        }
        else if( ! CB_HologrammeMenuNavigation.CB_HologrammeActif && ! CB_Activation )
        {
            CB_Activation = true ;
            this.CB_Rayon.renderer.enabled = false ;
        }

    }

}
