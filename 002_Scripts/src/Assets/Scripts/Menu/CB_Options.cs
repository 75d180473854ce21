using UnityEngine;

[System.Serializable]
public class CB_Options : MonoBehaviour
{
	public CB_Options() {
	}
	
	public void CB_Appel () {
		Debug.Log("Options");
	}
	public void Main() {}
}
