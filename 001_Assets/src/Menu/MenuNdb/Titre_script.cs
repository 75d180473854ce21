using UnityEngine;

[System.Serializable]
public class Titre_script : MonoBehaviour
{
	public Texture aTexture;
	
	public virtual void OnGUI()
	{
		if(!aTexture)
		{
			Debug.LogError("Assign a Texture in the inspector.");
			return;
		}
		GUI.depth=5;
		GUI.DrawTexture(new Rect(252.5f,-15,499,370), aTexture, ScaleMode.ScaleToFit, true, 0);
	}
	
	public  void Main()
	{
	}
}
