using UnityEngine;

/// <summary>
/// Holds only settings: a GUI style, bubble tip coordinates and a dialog texture.
/// </summary>
public class Bulle_Style : MonoBehaviour {
	public GUIStyle myGUIStyle;
	public int PointeBulleX;
	public int PointeBulleY;
	public Texture2D BoiteDeDialogue;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
