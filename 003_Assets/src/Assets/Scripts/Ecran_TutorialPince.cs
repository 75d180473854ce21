using UnityEngine;

public class Ecran_TutorialPince : MonoBehaviour {
	
	public Material[] Images;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	float Timer;
	int ActualTuto;
	void Update () {
	
		Timer += Time.deltaTime;
		
		if(Timer >= 2)
		{
			Timer = 0;
			
			ActualTuto++;
			
			// Wraps after index 4, so Images needs five entries. Index 0 shows only after the
			// first wrap, because the first switch after two seconds goes to index 1.
			if(ActualTuto >= 5)
			{
				ActualTuto = 0;
			}
			
			renderer.material = Images[ActualTuto];
		}
		
	}
}
