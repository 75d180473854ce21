/*
 * Steps the photo viewer backward through the shared counter, wrapping from 1 to CB_MaxPhoto, and
 * shows the resource named by the new number.
 */
using UnityEngine;

[System.Serializable]
public class CB_Gauche : MonoBehaviour
{
	public  void CB_Appel()
	{
		if (CB_VisioneusePhoto.CB_CompteurPhoto == 1)
		{
			CB_VisioneusePhoto.CB_CompteurPhoto = CB_VisioneusePhoto.CB_MaxPhoto;
		}
		else
		{
			CB_VisioneusePhoto.CB_CompteurPhoto -= 1;
		}
		GameObject.Find("GUI_Photo").guiTexture.texture =((Texture)Resources.Load("" + CB_VisioneusePhoto.CB_CompteurPhoto));
	}

	public  void Main()
	{
	}

	public CB_Gauche()
	{
	}

}
