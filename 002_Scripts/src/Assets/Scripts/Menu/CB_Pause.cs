using UnityEngine;

[System.Serializable]
public class CB_Pause : MonoBehaviour
{
	public CB_Pause() {
	}
	
	public void Update()
	{
		if (Input.GetKey("escape"))
			Application.LoadLevel("scMenu");
	}
	public void Main() {}
}
