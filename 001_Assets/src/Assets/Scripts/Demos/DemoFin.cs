/*
 * Plays the closing shot. Start places Landevik, the container, the helicopter and T-rex-KO at
 * fixed spots. Update then moves the camera toward PointFinal while it keeps looking at Landevik.
 * On arrival it switches to the main camera, enables VideoDeFin on VideoFin, re-enables the bite
 * component with its counter at 0, and disables itself.
 */
using UnityEngine;
using static InGame;

[System.Serializable]
public class DemoFin : MonoBehaviour
{
	public int Etat;
	
	
	public object myTimer;
	public Vector3 _Dir;
	
	void Awake()
	{
		Etat = 0;
		myTimer = Time.time;
	}
	
	void Start()
	{
		
		LandevikInGame.GetComponent<CB_DegatCompsognathus>().enabled = false;
		
		LandevikInGame.transform.position = new Vector3(1315.271f, 1, 1193);
		
		
		LandevikInGame.GetComponent<Animation>().Stop();
		JouerAnim(LandevikInGame, "Stand02");
		
		
		
		ActiveGO(HUD, false);
		ControlLandevikInGame(false);
		ActiveCam("Camera_Demo1");
		
		
		ContainerInGame.transform.position = new Vector3(1305, 1, 1219);
		ContainerInGame.transform.rotation = Quaternion.AngleAxis(218, new Vector3(0, 1, 0));
		
		// The helicopter sits at the (4, 1, 3) offset from the container's position and takes the
		// container's rotation.
		HelicoInGame.transform.position = new Vector3(1305, 1, 1219) + new Vector3(4, 1, 3);
		HelicoInGame.transform.rotation = ContainerInGame.transform.rotation;
		
		GameObject.Find("T-rex-KO").transform.position = new Vector3(1316, 1, 1194);
		GameObject.Find("T-rex-KO").transform.rotation = Quaternion.AngleAxis(167, new Vector3(0, 1, 0));
		
		GameObject.Find("Camera_Demo1").GetComponent<GOInfo>().enabled = false;
		
		GameObject.Find("Camera_Demo1").transform.position = new Vector3(1315, 1, 1192);
		GameObject.Find("Camera_Demo1").transform.LookAt(LandevikInGame.transform.position);
		
		LandevikInGame.transform.LookAt(GameObject.Find("Camera_Demo1").transform.position);
		
		GameObject.FindWithTag("LandevikMeshMonteeContainer").active = false;
		GameObject.FindWithTag("LunettesMeshMonteeContainer").active = false;
		GameObject.FindWithTag("SnipeMeshMonteeContainer").active = false;
		
		Etat = 0;
		
		myTimer = Time.time;
		
	}
	
	void Update()
	{
		_Dir = GameObject.Find("PointFinal").transform.position - GameObject.Find("Camera_Demo1").transform.position;
		_Dir = Vector3.Normalize(_Dir);
		
		// Each step is 0.4 units, smaller than the 1-unit stop radius, so the camera lands inside
		// the radius instead of jumping past it. For example, from 1.2 units one step leaves 0.8
		// and ends the move.
		if (abs(Vector3.Distance(GameObject.Find("PointFinal").transform.position, GameObject.Find("Camera_Demo1").transform.position)) > 1)
		{
			GameObject.Find("Camera_Demo1").transform.position = GameObject.Find("Camera_Demo1").transform.position + _Dir * 0.4f;
			GameObject.Find("Camera_Demo1").transform.LookAt(LandevikInGame.transform.position);
		}
		else
		{
			
			ActiveCam("Main Camera");
			
			
			GameObject.Find("VideoFin").GetComponent<VideoDeFin>().enabled = true;
			
			// Disabling this component stops further Update calls, so the hand-back runs once.
			this.enabled = false;
			
			CB_DegatCompsognathus.CB_CompteurNombreMorsure = 0;
			LandevikInGame.GetComponent<CB_DegatCompsognathus>().enabled = true;
			
			
		}
	}
}
