/*
 * Runs a quick-time capture sequence for the chasmosaure. Touching the trigger swaps to the QTE
 * camera, hides the player model and shows the staged QTE models, then alternates an out-of-phase
 * clip with a slowed in-phase clip during which a button appears at a random spot. Clicking it
 * before the in-phase clip ends advances to the next step; letting it end plays the failure clip,
 * after which QTE_Rater restores the scene and sets game over. After CB_NombresQTE steps,
 * QTE_Reussit destroys the creature and retargets the maps and helicopter. Update advances steps
 * and OnGUI handles the button, sharing flags between them.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class CB_QTEChasmosaure : MonoBehaviour
{
	private GameObject CB_Player;

	private GameObject CB_CameraQTE;

	private GameObject CB_GOChasmosaure;

	private bool CB_CheckQTE;

	private bool CB_Si_QTE_EnCour;

	private bool CB_BoutonActive;

	private bool CB_QTERater;

	private int CB_QTECourant;

	private int CB_PosXBouton;

	private int CB_PosYBouton;

	public GameObject CB_AnimationQTE;

	public int CB_NombresQTE;

	public GUIContent CB_TextureBouton;

	public string[] AnimationHorsPhaseQTE;

	public string[] AnimationPhaseQTE;

	public string[] AnimationEchecQTE;

	public static bool CB_QTE_Start;

	public static bool CB_ChasmosaureCapture;

	public AudioSource CB_Son;

	public AudioSource CB_Music;

	private bool playSound;

	private bool playSound1;

	private int playSound2;

	public CB_QTEChasmosaure()
	{
		AnimationHorsPhaseQTE = new string[CB_NombresQTE];
		AnimationPhaseQTE = new string[CB_NombresQTE];
		AnimationEchecQTE = new string[CB_NombresQTE];
	}

	/// <summary>
	/// Hides every staged QTE model and the QTE camera until the player enters the trigger;
	/// QTE_Rater repeats this hiding so a retry starts from the same state.
	/// </summary>
	public void Start()
	{
		CB_AnimationQTE.animation.Stop();
		CB_Player = GameObject.FindWithTag("Player");
		CB_CameraQTE = GameObject.Find("CameraQTE");
		CB_GOChasmosaure = GameObject.Find("Chasmosaure");
		GameObject.Find("ChasmosaureQTE/chasmosaure/chasmo").renderer.enabled = false;
		GameObject.Find("ChasmosaureQTE/landevik/fusilhypo").renderer.enabled = false;
		GameObject.Find("ChasmosaureQTE/landevik/landevik 1").renderer.enabled = false;
		GameObject.Find("ChasmosaureQTE/landevik/lunettes").renderer.enabled = false;
		GameObject.Find("ChasmosaureQTE/fleche1/m_fleche").renderer.enabled = false;
		GameObject.Find("ChasmosaureQTE/fleche2/m_fleche 1").renderer.enabled = false;
		GameObject.Find("ChasmosaureQTE/fleche3/m_fleche 2").renderer.enabled = false;
		GameObject.Find("ChasmosaureQTE/fleche4/m_fleche 3").renderer.enabled = false;
		CB_CameraQTE.GetComponent<Camera>().enabled = false;
		CB_QTECourant = 0;
		CB_QTE_Start = false;
		CB_Si_QTE_EnCour = false;
		CB_BoutonActive = false;
		CB_CheckQTE = false;
		CB_ChasmosaureCapture = false;
		CB_QTERater = false;
		playSound = false;
		playSound1 = true;
		playSound2 = 0;
		NouvellePositionBouton();
	}

	public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			CB_QTE_Start = true;
			// The main camera is switched off and the QTE camera on; QTE_Rater reverses this on
			// failure.
			GameObject.Find("Main Camera").GetComponent<Camera>().enabled = false;
			CB_CameraQTE.GetComponent<Camera>().enabled = true;
			RuntimeServices.SetProperty(CB_CameraQTE.GetComponent("MotionBlur"), "blurAmount", 0);
			RuntimeServices.SetProperty(CB_Player.GetComponent("Player_Controller"), "enabled", false);
			GetComponent<Animation>().enabled = true;
			CB_AnimationQTE.animation.Play(AnimationHorsPhaseQTE[CB_QTECourant]);
			CB_Music.Play();
			GameObject.Find("ChasmosaureQTE/chasmosaure/chasmo").renderer.enabled = true;
			GameObject.Find("ChasmosaureQTE/landevik/fusilhypo").renderer.enabled = true;
			GameObject.Find("ChasmosaureQTE/landevik/landevik 1").renderer.enabled = true;
			GameObject.Find("ChasmosaureQTE/landevik/lunettes").renderer.enabled = true;
			GameObject.Find("ChasmosaureQTE/fleche1/m_fleche").renderer.enabled = true;
			GameObject.Find("ChasmosaureQTE/fleche2/m_fleche 1").renderer.enabled = true;
			GameObject.Find("ChasmosaureQTE/fleche3/m_fleche 2").renderer.enabled = true;
			GameObject.Find("ChasmosaureQTE/fleche4/m_fleche 3").renderer.enabled = true;
			GameObject.Find("Landevik/GRP_LANDEVIK/fusilhypo").renderer.enabled = false;
			GameObject.Find("Landevik/GRP_LANDEVIK/landevik").renderer.enabled = false;
			GameObject.Find("Landevik/GRP_LANDEVIK/lunettes").renderer.enabled = false;
			GameObject.Find("Chasmosaure/bone/pelvis").renderer.enabled = false;
			GameObject.Find("HUD").GetComponent<CB_HUDGeneral>().CB_PointeurActif = true;
		}
	}

	public void OnGUI()
	{
		GUI.depth = 3;
		GUI.backgroundColor = Color.clear;
		if (CB_BoutonActive)
		{
			// If the slowed in-phase clip ends while the button is still shown, the step fails:
			// the failure clip plays and the return skips the click check for this frame.
			if (!CB_AnimationQTE.animation.IsPlaying(AnimationPhaseQTE[CB_QTECourant]))
			{
				CB_AnimationQTE.animation.Stop();
				CB_AnimationQTE.animation.Play(AnimationEchecQTE[CB_QTECourant]);
				CB_AnimationQTE.animation[AnimationPhaseQTE[CB_QTECourant]].speed = 1f;
				RuntimeServices.SetProperty(CB_CameraQTE.GetComponent("MotionBlur"), "blurAmount", 0);
				CB_QTERater = true;
				CB_BoutonActive = false;
				CB_Si_QTE_EnCour = false;
				return;
			}
		}
		// The 200 by 200 button is drawn only while CB_BoutonActive; a click restores normal clip
		// speed and sound pitch, moves the button for the next step and leaves CB_CheckQTE for
		// Update to finish the step.
		if (CB_BoutonActive && GUI.Button(new Rect(CB_PosXBouton, CB_PosYBouton, 200f, 200f), CB_TextureBouton))
		{
			CB_AnimationQTE.animation[AnimationPhaseQTE[CB_QTECourant]].speed = 1f;
			CB_Son.pitch = 1f;
			RuntimeServices.SetProperty(CB_CameraQTE.GetComponent("MotionBlur"), "blurAmount", 0);
			NouvellePositionBouton();
			CB_CheckQTE = true;
			CB_BoutonActive = false;
		}
	}

	public void Update()
	{
		// CB_Son plays once, on the first frame the current out-of-phase clip has moved past time
		// 0; playSound1 latches so it does not repeat until reset.
		if (CB_AnimationQTE.animation[AnimationHorsPhaseQTE[CB_QTECourant]].time > 0f && playSound1)
		{
			playSound = true;
			playSound1 = false;
		}
		if (playSound)
		{
			CB_Son.Play();
			playSound = false;
		}
		if (CB_QTE_Start)
		{
			if (CB_QTERater)
			{
				// Failure waits until the failure clip has finished before restoring the scene.
				if (!CB_AnimationQTE.animation.IsPlaying(AnimationEchecQTE[CB_QTECourant]))
				{
					CB_AnimationQTE.animation.Stop();
					CB_Son.Stop();
					CB_Son.pitch = 1f;
					CB_Music.Stop();
					QTE_Rater();
				}
			}
			else
			{
				// A new step opens only after the out-of-phase clip ends, with no button or step
				// active and steps remaining; the in-phase clip and sound are slowed to 0.3 and
				// motion blur raised to 0.8.
				if (!CB_AnimationQTE.animation.IsPlaying(AnimationHorsPhaseQTE[CB_QTECourant]) && !CB_BoutonActive && !CB_Si_QTE_EnCour && CB_QTECourant != CB_NombresQTE)
				{
					CB_AnimationQTE.animation.Stop();
					CB_AnimationQTE.animation.Play(AnimationPhaseQTE[CB_QTECourant]);
					CB_AnimationQTE.animation[AnimationPhaseQTE[CB_QTECourant]].speed = 0.3f;
					CB_Son.pitch = 0.3f;
					RuntimeServices.SetProperty(CB_CameraQTE.GetComponent("MotionBlur"), "blurAmount", 0.8f);
					CB_BoutonActive = true;
					CB_Si_QTE_EnCour = true;
				}
				if (CB_CheckQTE)
				{
					// After a successful click the rest of the in-phase clip still plays out; only
					// then does the index advance and the next out-of-phase clip start.
					if (!CB_AnimationQTE.animation.IsPlaying(AnimationPhaseQTE[CB_QTECourant]))
					{
						CB_QTECourant++;
						CB_AnimationQTE.animation.Stop();
						// When this increment reaches CB_NombresQTE, AnimationHorsPhaseQTE is
						// still indexed with it, so that array needs CB_NombresQTE + 1 entries
						// while the other two need CB_NombresQTE: with 3 steps, indices 0 to 3 and
						// 0 to 2.
						CB_AnimationQTE.animation.Play(AnimationHorsPhaseQTE[CB_QTECourant]);
						CB_CheckQTE = false;
						CB_Si_QTE_EnCour = false;
					}
				}
				if (CB_QTECourant == CB_NombresQTE)
				{
					QTE_Reussit();
				}
			}
		}
		else
		{
			// Before the sequence starts, the trigger's center is set to the chasmosaure's offset
			// from this object so the trigger follows the moving creature.
			RuntimeServices.SetProperty(GetComponent<Collider>(), "center", CB_GOChasmosaure.transform.position - transform.position);
		}
	}

	public void QTE_Reussit()
	{
		// Called every frame once all steps are done, but acts only after the final out-of-phase
		// clip has finished.
		if (!CB_AnimationQTE.animation.IsPlaying(AnimationHorsPhaseQTE[CB_QTECourant]))
		{
			CB_QTE_Start = false;
			CB_ChasmosaureCapture = true;
			UnityEngine.Object.Destroy(GameObject.Find("Chasmosaure"));
			// Destroy takes effect at the end of the frame, so the statements below still run in
			// this call.
			UnityEngine.Object.Destroy(gameObject);
			CB_AnimationQTE.animation.Stop();
			CB_CameraQTE.GetComponent<Camera>().enabled = false;
			RuntimeServices.SetProperty(GameObject.Find("HUD").GetComponent("ActiverTexte"), "enabled", true);
			RuntimeServices.SetProperty(GameObject.Find("HUD").GetComponent("SetTexteEvent"), "enabled", true);
			GameObject.Find("Landevik/GRP_LANDEVIK/fusilhypo").renderer.enabled = true;
			GameObject.Find("Landevik/GRP_LANDEVIK/landevik").renderer.enabled = true;
			GameObject.Find("Landevik/GRP_LANDEVIK/lunettes").renderer.enabled = true;
			GameObject.Find("HUD").GetComponent<CB_HUDGeneral>().CB_PointeurActif = false;
			GameObject.Find("Objectif").GetComponent<MiniMap>().cible = GameObject.Find("ChargementZone3");
			GameObject.Find("HUD").GetComponent<Minimap2>().objectif = GameObject.Find("ChargementZone3");
			GameObject.Find("Helico").GetComponent<CB_DeplacementHelico>().ChangeCenter("ChargementZone3");
		}
	}

	public void QTE_Rater()
	{
		GameObject.Find("Main Camera").GetComponent<Camera>().enabled = true;
		CB_CameraQTE.GetComponent<Camera>().enabled = false;
		RuntimeServices.SetProperty(CB_Player.GetComponent("Player_Controller"), "enabled", true);
		GameObject.Find("Landevik/GRP_LANDEVIK/fusilhypo").renderer.enabled = true;
		GameObject.Find("Landevik/GRP_LANDEVIK/landevik").renderer.enabled = true;
		GameObject.Find("Landevik/GRP_LANDEVIK/lunettes").renderer.enabled = true;
		GameObject.Find("ChasmosaureQTE/chasmosaure/chasmo").renderer.enabled = false;
		GameObject.Find("ChasmosaureQTE/landevik/fusilhypo").renderer.enabled = false;
		GameObject.Find("ChasmosaureQTE/landevik/landevik 1").renderer.enabled = false;
		GameObject.Find("ChasmosaureQTE/landevik/lunettes").renderer.enabled = false;
		GameObject.Find("ChasmosaureQTE/fleche1/m_fleche").renderer.enabled = false;
		GameObject.Find("ChasmosaureQTE/fleche2/m_fleche 1").renderer.enabled = false;
		GameObject.Find("ChasmosaureQTE/fleche3/m_fleche 2").renderer.enabled = false;
		GameObject.Find("ChasmosaureQTE/fleche4/m_fleche 3").renderer.enabled = false;
		// Resets the step state as Start does, so a new trigger entry replays the sequence from
		// step 0.
		CB_QTECourant = 0;
		CB_QTE_Start = false;
		CB_Si_QTE_EnCour = false;
		CB_BoutonActive = false;
		CB_CheckQTE = false;
		CB_ChasmosaureCapture = false;
		CB_QTERater = false;
		playSound = false;
		playSound1 = true;
		NouvellePositionBouton();
		CB_LandevikMort.CB_LandevikGameOver = true;
	}

	public void NouvellePositionBouton()
	{
		// Random.Range with ints excludes the maximum, so on a 1920-pixel-wide screen X falls in
		// 200 to 1719 and the 200-pixel button ends at most at 1919.
		CB_PosXBouton = UnityEngine.Random.Range(200, Screen.width - 200);
		CB_PosYBouton = UnityEngine.Random.Range(200, Screen.height - 200);
	}

	public void Main()
	{
	}
}
