/*
 * Shows a glyph that grows when the player comes within CB_DistanceApparition and shrinks when the
 * player goes farther away. The glyph starts at zero scale. When the player touches its trigger
 * and CB_DesactiveOnTriggerEnter is set, it plays its sound and starts to disappear. From then on
 * it only shrinks, and it destroys itself once its x scale is no longer positive.
 */
using UnityEngine;

[System.Serializable]
public class CB_Glyphe : MonoBehaviour {

    public int CB_DistanceApparition ;
    public bool CB_DesactiveOnTriggerEnter ;
    public bool CB_DisparitionGlyphe ;
    public AudioClip CB_Son ;

    float   CB_Distance ;
    GameObject CB_Player ;

    public void Start () {
        this.CB_Distance = 0 ;
        this.CB_Player = GameObject.FindWithTag("Player");
        // This overrides any inspector value, so a glyph never starts out disappearing.
        this.CB_DisparitionGlyphe = false ;
        this.gameObject.transform.localScale = new Vector3( 0 , this.gameObject.transform.localScale.y , this.gameObject.transform.localScale.z ) ;
        this.gameObject.transform.localScale = new Vector3( this.gameObject.transform.localScale.x , 0 , this.gameObject.transform.localScale.z ) ;
        this.gameObject.transform.localScale = new Vector3( this.gameObject.transform.localScale.x , this.gameObject.transform.localScale.y , 0 ) ;
    }
    public void Update () {
        this.CB_Distance = Vector3.Distance( CB_Player.transform.position , transform.position );
        if( this.CB_Distance <= CB_DistanceApparition && ! this.CB_DisparitionGlyphe ) 
        { 
            // Each axis grows by 0.01 per frame until x reaches 1, which takes about 100 frames
            // from zero. The scale is uniform because all three axes change together.
            if( gameObject.transform.localScale.x < 1) 
            {
                this.gameObject.transform.localScale += new Vector3( 0.01f , 0 , 0 ) ;
                this.gameObject.transform.localScale += new Vector3( 0 , 0.01f , 0 ) ;
                this.gameObject.transform.localScale += new Vector3( 0 , 0 , 0.01f ) ;
            }
        }
        
        else if ( CB_Distance > CB_DistanceApparition || this.CB_DisparitionGlyphe )
        {
            if( this.gameObject.transform.localScale.x > 0 ) {
                this.gameObject.transform.localScale -= new Vector3( 0.01f , 0 , 0 ) ;
                this.gameObject.transform.localScale -= new Vector3( 0 , 0.01f , 0 ) ;
                this.gameObject.transform.localScale -= new Vector3( 0 , 0 , 0.01f ) ;
                
            }
            else if ( this.CB_DisparitionGlyphe )
                Destroy(this.gameObject);
        }
    }
    
    public void OnTriggerEnter ( Collider other ) {
        if ( other.gameObject.tag == "Player" ) {
           if( this.CB_DesactiveOnTriggerEnter)
            {
                // The clip plays at the glyph's position through a temporary source, so it keeps
                // playing after the glyph is destroyed.
                if( this.CB_Son ) AudioSource.PlayClipAtPoint( this.CB_Son , transform.position );
                this.CB_DisparitionGlyphe = true ;
            }
        }
        
    }
    
}
