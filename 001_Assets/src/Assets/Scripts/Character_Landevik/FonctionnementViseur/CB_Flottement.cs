/*
 * Bobs the object up and down within 0.1 units of its starting local height. It starts at a random
 * height inside that band. It moves by CB_VitesseFlottement each frame, so the speed depends on
 * the frame rate.
 */
using UnityEngine;

[System.Serializable]
public class CB_Flottement : MonoBehaviour {

    public float CB_VitesseFlottement ;

    bool        CB_Sens ;
    Vector3     CB_PositionInitial ;

    public void Start () {
        this.CB_Sens = true ;
        this.CB_PositionInitial = transform.localPosition ;
        this.transform.localPosition = new Vector3( this.transform.localPosition.x , Random.Range( this.CB_PositionInitial.y -0.1f , this.CB_PositionInitial.y +0.1f ) , this.transform.localPosition.z );
    }

    public void Update () {
        if ( this.CB_Sens ) {
            this.transform.localPosition += new Vector3( 0 , this.CB_VitesseFlottement , 0 );
        }
        else if (! this.CB_Sens ) {
            this.transform.localPosition -= new Vector3( 0 , this.CB_VitesseFlottement , 0 ) ;
        }
        // The direction only flips once a bound is reached or passed, so a step larger than 0.1
        // can move past the band before the object turns back.
        if(  this.transform.localPosition.y >= this.CB_PositionInitial.y + 0.1f && CB_Sens) 
            { this.CB_Sens = false ; } 
        else if( this.transform.localPosition.y <= this.CB_PositionInitial.y - 0.1f && ! CB_Sens ) 
            { this.CB_Sens = true ; }
    }

}
