/*
 * A centered button within 3 units calls the lift, which eases up to height 44, snaps there and
 * opens. When the player then comes within 4 units, the door closes once. After the "Close" clip
 * ends, the lift eases down toward 0 while fog thickens, and it raises the cinematic flags below
 * 1.5.
 */
using UnityEngine;

public class QTE_Ascenseur : MonoBehaviour {
	
	GameObject Player;
	bool Called;
	
	public GameObject Ascenseur;
	public GameObject Light;
	GameObject QTE3;
	
	bool isTop;
	bool isClosingDoor;
	
	public Texture OpenDoorImage;
	
	public AudioClip Ding;
	public AudioClip Brake;
	public AudioClip Music;
	public AudioClip Open;
	public AudioClip Close;
	
	// Use this for initialization
	void Start () {
		Player = GameObject.FindGameObjectWithTag("Player");
		
		QTE3 = GameObject.Find("Scene_QTE_2_3_Ascenseur_V2");
	}
	
	void OnGUI() {
		if (Vector3.Distance(Player.transform.position, transform.position) <= 3) {
			Rect position = new Rect(Screen.width / 2 - 64,
									 Screen.height / 2 - 64,
									 128, 128);
		
			// Called latches the first click, so later clicks do nothing, though the button is
			// still drawn.
			if (GUI.Button(position, OpenDoorImage)  && !Called) {
			
				Called = true;
			
				Destroy(GameObject.Find("Dummyqte3"));
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (!GameObject.Find("Scene_QTE_2_3_Dino_V2").animation.isPlaying && Called && !isTop) {
			GameObject.Find("Scene_QTE_2_3_Dino_V2").animation.Play("portebouge");
			GameObject.Find("MoteurAscensseur").audio.Play();
		}
		
		if (Called && !isTop) {
			// A lerp with 0.4*deltaTime closes about 0.7% of the gap per frame at 60 fps, so the
			// lift never reaches 44 by itself. The 43.7 threshold snaps it there and ends the
			// climb.
			Ascenseur.transform.position = new Vector3(Ascenseur.transform.position.x,
			                                           Mathf.Lerp(Ascenseur.transform.position.y, 44, 0.4f * Time.deltaTime),
			                                           Ascenseur.transform.position.z
			                                           );
			
			if (Ascenseur.transform.position.y > 43.7) {
				Ascenseur.transform.position = new Vector3(Ascenseur.transform.position.x,
					                                       44,
				                                           Ascenseur.transform.position.z
				                                           );

				QTE3.animation.Play("Open");
				isTop = true;
				
				GameObject.Find("MoteurAscensseur").audio.Stop();
				Ascenseur.audio.clip = Open;
				Ascenseur.audio.Play();
			}
		}
		
		
		if (isTop && Vector3.Distance(Ascenseur.transform.position, Player.transform.position) < 4) {
			
			// isClosingDoor makes this block run once; later frames go on to the descent below.
			if (!QTE3.animation.isPlaying && !isClosingDoor) {
				GameObject.Find("Scene_QTE_2_3_Dino_V2").animation.Play("chargeAss");
				QTE3.animation.Play("Close");
				isClosingDoor = true;
				
				Ascenseur.audio.clip = Close;
				Ascenseur.audio.Play();
				
			    audio.Play();
				GameObject.Find("MusicAscensseur").audio.Play();
			}
			
			if (!QTE3.animation.IsPlaying("Close") && isClosingDoor) {
				Ascenseur.transform.position = new Vector3(Ascenseur.transform.position.x,
				                                           Mathf.Lerp(Ascenseur.transform.position.y, 0, 0.2f * Time.deltaTime),
				                                           Ascenseur.transform.position.z
				                                           );
			
				// Fog is added per frame, so it grows with frame rate: 0.078 per second at 60 fps.
				RenderSettings.fogDensity += 0.00130f;
			
				// This stays true below 1.5, so both flags are set again on every later frame.
				if (Ascenseur.transform.position.y < 1.5f) {
					Script_MusiqueHangar.Cinematic = true;
					GameObject.Find("MovieJT").GetComponent<MovieJT>().Active = true;
				}
			}
		}
	}
}
