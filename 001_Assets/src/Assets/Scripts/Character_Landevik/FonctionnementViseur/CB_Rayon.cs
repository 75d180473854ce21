/*
 * Scrolls the object forward along local z by 0.1 per frame. When it reaches 4.9 it jumps back to
 * -4.9, so it loops through that range. The start point is a random offset of up to 4.9 from the
 * starting z.
 */
using UnityEngine;

[System.Serializable]
public class CB_Rayon : MonoBehaviour {

    bool CB_Sens ;
    GameObject CB_Player ;

    public void Start () {
        this.CB_Sens = true ;
        this.CB_Player = GameObject.FindWithTag("Player") ;
        this.transform.localPosition = new Vector3( this.transform.localPosition.x , this.transform.localPosition.y , Random.Range( this.transform.localPosition.z -  4.9f , this.transform.localPosition.z +  4.9f) ) ;
    }

    public void Update () {
        // CB_Sens is set true in Start and nothing here changes it, so the movement never stops.
        if ( this.CB_Sens ) {
            this.transform.localPosition = new Vector3( this.transform.localPosition.x , this.transform.localPosition.y , this.transform.localPosition.z + 0.1f ) ;
        }
        
        if(  this.transform.localPosition.z >= 4.9f && CB_Sens) { 
            this.transform.localPosition = new Vector3( this.transform.localPosition.x , this.transform.localPosition.y , 4.9f * -1 ) ;
        }
    }

}
