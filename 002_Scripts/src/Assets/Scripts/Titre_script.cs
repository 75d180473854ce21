/*
 * Draws the assigned title texture in a fixed 499 by 370 pixel rectangle each GUI pass while
 * CB_TitreActif is true.
 */
using UnityEngine;

[System.Serializable]
public class Titre_script : MonoBehaviour
{
	public Texture aTexture;
	public bool CB_TitreActif;
	
	public Titre_script() {
	}
	
	public void OnGUI()
	{
		
		if (!aTexture)
		{
			Debug.LogError ("Assign a Texture in the inspector.");
		}
		else
		{
			GUI.depth = 5; 
			if (CB_TitreActif)
				GUI.DrawTexture(new Rect(252.5f, -15, 499, 370), aTexture, ScaleMode.ScaleToFit, true, 0);
		}
	}
	
	public void Main() {}
}
