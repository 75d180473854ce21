/*
 * Advances the photo viewer's shared counter and shows the matching resource on the GUI_Photo
 * object.
 */
using UnityEngine;

[System.Serializable]
public class CB_Droite : MonoBehaviour
{
	public  void CB_Appel()
	{
		// With CB_MaxPhoto at 5, counter 5 wraps to 1 and counter 3 becomes 4.
		if (CB_VisioneusePhoto.CB_CompteurPhoto == CB_VisioneusePhoto.CB_MaxPhoto)
		{
			CB_VisioneusePhoto.CB_CompteurPhoto = 1;
		}
		else
		{
			CB_VisioneusePhoto.CB_CompteurPhoto += 1;
		}
		GameObject.Find("GUI_Photo").guiTexture.texture =((Texture)Resources.Load("" + CB_VisioneusePhoto.CB_CompteurPhoto));
	}

	public  void Main()
	{
	}

	public CB_Droite()
	{
	}

}
