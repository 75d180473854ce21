using UnityEngine;

[System.Serializable]
public class CREDIT : MonoBehaviour
{
	private GameObject Ocredit;
	public bool Encours;

	public virtual void Start()
	{
		Ocredit = GameObject.Find("GUI_Credits");
		GUITexture texture = Ocredit.GetComponent<GUITexture>();
		Rect inset = texture.pixelInset;
		inset.y = -4000;
		texture.pixelInset = inset;
		Encours = false;
	}

	public virtual void Update()
	{
		if (!Encours)
		{
			GUITexture texture = Ocredit.GetComponent<GUITexture>();
			Rect inset = texture.pixelInset;
			inset.y = -4000;
			texture.pixelInset = inset;
			Encours = true;
		}
		else
		{
			GUITexture texture = Ocredit.GetComponent<GUITexture>();
			Rect inset = texture.pixelInset;
			inset.y = inset.y + 1;
			texture.pixelInset = inset;
		}
	}

	public  void Main()
	{
	}
}
