using UnityEngine;
using System.Collections;

[System.Serializable]
public class CB_Jouer : MonoBehaviour
{
	public int CB_NombreTexture;
	public int CB_TutorialCourant;
	public string[] CB_TextureTutorial;
	public Texture2D CB_TxtChargement;
	public Texture2D CB_Filtre;
	private int CB_TremblementFiltre;
	
	private bool Loading;
	
	public CB_Jouer() {
		CB_TextureTutorial = new string[CB_NombreTexture];
	}
	
	public void Start()
	{
		Loading = false;
	}
	
	public void OnGUI()
	{
		if(Loading)
		{
			// Depth des textures.
			GUI.depth = 0;
			CB_TremblementFiltre = Random.Range(-10, 10);
			// Afficher la texture de chargement sur le GUI.
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), CB_TxtChargement);
			GUI.DrawTexture(new Rect(0, CB_TremblementFiltre, Screen.width, Screen.height), CB_Filtre);
		}
	}
	
	public System.Collections.IEnumerator CB_Appel() 
	{
		WWW www = new WWW("./laboratoire.unity3d");
		Loading = true;
		yield return www;
		www.LoadUnityWeb();
		yield return null;
	}
	
	public void Main() {}
}
