/*
 * Scrolls the credits texture, found by name in Start, upward 2 pixels per Update. Setting Encours
 * false makes the next Update reset it to y = -4000 and clear the title's flag.
 */
using UnityEngine;

[System.Serializable]
public class CREDIT : MonoBehaviour
{
	private GameObject Ocredit;
	public bool Encours;
	public GameObject CB_Titre;
	
	public CREDIT() {
	}
	
	public void Start()
	{
		Ocredit = GameObject.Find("GUI_Credits");
		GUITexture texture = Ocredit.GetComponent<GUITexture>();
		Rect inset = texture.pixelInset;
		inset.y = -4000;
		texture.pixelInset = inset;

		Encours = false;
	}
	
	public void Update()
	{
		if(Encours == false)
		{
			GUITexture texture = Ocredit.GetComponent<GUITexture>();
			Rect inset = texture.pixelInset;
			inset.y = -4000;
			texture.pixelInset = inset;
			Encours = true;
			
			CB_Titre.GetComponent<Titre_script>().CB_TitreActif = false;
		} else
		{
			GUITexture texture = Ocredit.GetComponent<GUITexture>();
			Rect inset = texture.pixelInset;
			// At 60 frames per second that is 120 pixels a second.
			inset.y = inset.y + 2;
			texture.pixelInset = inset;
		}
  		
	}
	
	public void Main() {}
}
