/*
 * Keeps the _TrexDansCage flag on the Phase_Finale object up to date for colliders tagged TREX.
 * Enter and Stay set it true and Exit sets it false. The object is looked up by name on every
 * call.
 */
using UnityEngine;

[System.Serializable]
public class CageFinale : MonoBehaviour {

    public void Update () {
    }

    public void OnTriggerEnter ( Collider other ) {

        if( other.tag == "TREX" )
        {
            
            GameObject.Find("Phase_Finale").GetComponent<Phase_Finale>()._TrexDansCage = true ;
        }
    }

    public void OnTriggerStay ( Collider other ) {
        if( other.tag == "TREX" ) 
        {
            GameObject.Find("Phase_Finale").GetComponent<Phase_Finale>()._TrexDansCage = true ;
        }
    }

    public void OnTriggerExit ( Collider other ) {
        if( other.tag == "TREX" )
            GameObject.Find("Phase_Finale").GetComponent<Phase_Finale>()._TrexDansCage = false ;
    }
}
