using UnityEngine;

public class Boutton : MonoBehaviour {

	
	private Vector3 transform_localScale;
	private Vector3 transform_position;
	private Rect guiTexture_pixelInset;
	private GameObject targetPlayer;// Target du player 
	
	private Vector3 Porte1 ;//Position ascenceur niveau 2
	private Vector3 Porte2 ;//Position ascenceur niveau 1
	
	// Use this for initialization
	void Start () {
		
		// Caches the first object tagged Player; it stays null if none exists when Start runs.
		this.targetPlayer = GameObject.FindGameObjectWithTag("Player");
	}
		
}
