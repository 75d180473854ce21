/*
 * Loads the scMenu scene as soon as escape is held.
 */
using UnityEngine;

[System.Serializable]
public class CB_Pause : MonoBehaviour
{
	
	public virtual void Update()
	{
		if (Input.GetKey("escape"))
		{
			Application.LoadLevel("scMenu");
		}
	}
	
	public  void Main()
	{
	}
	
	public CB_Pause()
	{
	}
}
