/*
 * Draws myText as a label two units above myTarget, projected through the CustomCamera on each GUI
 * pass.
 */
using UnityEngine;

public class GuiTest : MonoBehaviour {

	public GUIStyle myGUIStyle;
	public  Texture myTexture ;
	
	public GameObject myTarget ;
	public string myText ;
	
	public RenderTexture myRenderTexture ;
	
	private GameObject myCamera ;
	
	private Vector3 myPosition ;
	// Use this for initialization
	void Start () {
		
		myCamera = GameObject.Find ("CustomCamera");

	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnGUI() {
		
		myPosition = myTarget.transform.position ;
		myPosition.y += 2 ;
		Vector3 position = myCamera.camera.WorldToScreenPoint( myPosition );
	 // WorldToScreenPoint counts y from the bottom while GUI counts from the top, hence the flip.
	 Rect myRect = new Rect(position.x , Screen.height - position.y , 512, 150);
	GUI.Label(myRect, myText,myGUIStyle  );

	}
}
