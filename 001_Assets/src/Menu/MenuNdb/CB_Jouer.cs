/*
 * Loads a packaged web scene from a local file when called, drawing a full-screen loading image
 * with a shaking filter overlay while the download runs.
 */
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
	private bool Loading  =  false;

	public virtual IEnumerator CB_Appel()
	{
		WWW w = new WWW("./laboratoire.unity3d");
		Loading = true;
		// Waits for the download to finish before LoadUnityWeb; Loading stays true from here, so
		// OnGUI keeps drawing.
		yield return w;
		w.LoadUnityWeb();
		yield break;
	}

	public virtual void Start()
	{
		Loading = false;
	}

	public virtual void OnGUI()
	{
		if (Loading)
		{
			GUI.depth = 0;
			// One offset in -10..9 is used for both axes, shifting the filter diagonally on each
			// GUI pass.
			CB_TremblementFiltre = UnityEngine.Random.Range(-10, 10);
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), CB_TxtChargement);
			GUI.DrawTexture(new Rect(CB_TremblementFiltre, CB_TremblementFiltre, Screen.width, Screen.height), CB_Filtre);
		}
	}

	public  void Main()
	{
	}

	public CB_Jouer()
	{
		// CB_NombreTexture is still 0 at construction, so this array starts empty.
		CB_TextureTutorial = new string[CB_NombreTexture];
	}

}
