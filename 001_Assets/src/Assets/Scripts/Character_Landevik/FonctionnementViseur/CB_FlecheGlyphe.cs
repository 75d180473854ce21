/*
 * Turns this object every frame so it faces the player. It uses its own height as the target
 * height, so it only turns around the vertical axis.
 */
using UnityEngine;

[System.Serializable]
public class CB_FlecheGlyphe : MonoBehaviour {

    GameObject CB_Player ;

    public void Start(){
        this.CB_Player = GameObject.FindWithTag("Player");
    }

    public void Update(){

        transform.LookAt( new Vector3(CB_Player.transform.position.x , transform.position.y , CB_Player.transform.position.z ) );

    }

}
