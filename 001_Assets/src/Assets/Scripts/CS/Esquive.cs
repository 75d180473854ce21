/*
 * Runs the T-rex dodge sequence. While on is set and the player comes within 20 units of the
 * TREX-tagged target on both x and z, it picks the first active base and its respawn point, then
 * takes one of two branches. If a base is active, it shows a fixed camera and plays the T-rex
 * fall. If no base is active, it plays the QTE dodge demo with the gameplay meshes hidden. On
 * later frames, with esquive still set, it drags the T-rex toward the base and drops the rockfall
 * once, which costs the T-rex one life. After the rockfall it sends the T-rex back unless the game
 * is over.
 */
using System;

[Serializable]
public class Esquive : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Arms the proximity check in Update; it is cleared as soon as a dodge starts, so each arming
	/// triggers at most one dodge.
	/// </summary>
	public bool on = false;
	public UnityEngine.Transform target;

	/// <summary>
	/// Rockfall object found by tag; it stays inactive until the T-rex fall animation has finished.
	/// </summary>
	public dynamic EbouliOn;
	public dynamic Cam;
	public dynamic CamEbouli;
	public dynamic Respaw;
	public dynamic Ebouli;
	public dynamic IsOn;
	/// <summary>
	/// True from a base-branch dodge until the rockfall animation ends; it selects the second
	/// branch of Update.
	/// </summary>
	public dynamic esquive;
	public UnityEngine.Transform BaseToGo;
	/// <summary>
	/// Makes the rockfall setup run only once per dodge; it is reset together with esquive.
	/// </summary>
	public dynamic ebouliPlayed;
	public UnityEngine.Transform anim_TREX_QTE;
	public UnityEngine.Transform mesh_kati;
	public UnityEngine.Transform mesh_Lunette;
	public UnityEngine.Transform mesh_fusil;
	public UnityEngine.Transform mesh_Trex;
	public UnityEngine.Transform DemoCam;
	public void Start()
	{
		// FindWithTag only finds active objects, so the rockfall and camera are looked up before
		// they are deactivated.
		EbouliOn = UnityEngine.GameObject.FindWithTag("ebouli");
		EbouliOn.SetActiveRecursively(false);
		Cam = UnityEngine.GameObject.FindWithTag("Cam");
		Cam.SetActiveRecursively(false);
		anim_TREX_QTE = UnityEngine.GameObject.Find("QTE_TREX_KATI").transform;
		mesh_kati = UnityEngine.GameObject.FindWithTag("KatiMesh").transform;
		mesh_Lunette = UnityEngine.GameObject.FindWithTag("LunetteMesh").transform;
		mesh_fusil = UnityEngine.GameObject.FindWithTag("fusilMesh").transform;
		mesh_Trex = UnityEngine.GameObject.FindWithTag("TrexMesh").transform;
		DemoCam = UnityEngine.GameObject.Find("CameraDemo").transform;
		target = UnityEngine.GameObject.FindWithTag("TREX").transform;
        esquive = false;
        ebouliPlayed = false;
	}

	public void Update()
	{
		dynamic base1On, base2On, base3On;
        if (on)
        {
            ((dynamic)UnityEngine.GameObject.FindWithTag("BouleQTE").transform.GetComponent("CB_Bouton_trex")).enabled = false;
            ((dynamic)target.GetComponent("Attaque")).on = false;

            base1On = ((dynamic)UnityEngine.GameObject.FindWithTag("base1").transform.GetComponent("BaseOn")).IsOn;
            base2On = ((dynamic)UnityEngine.GameObject.FindWithTag("base2").transform.GetComponent("BaseOn")).IsOn;
            base3On = ((dynamic)UnityEngine.GameObject.FindWithTag("base3").transform.GetComponent("BaseOn")).IsOn;
			// Bases are tried in order 1, 2, 3; if none is active, BaseToGo and Respaw keep
			// whatever they held before.
			if (base1On)
            {
                BaseToGo = UnityEngine.GameObject.FindWithTag("base1").transform;
                Respaw = UnityEngine.GameObject.Find("Resp1").transform;
            }
            else if (base2On)
            {
                BaseToGo = UnityEngine.GameObject.FindWithTag("base2").transform;
                Respaw = UnityEngine.GameObject.Find("Resp2").transform;
            }
            else if (base3On)
            {
                BaseToGo = UnityEngine.GameObject.FindWithTag("base3").transform;
                Respaw = UnityEngine.GameObject.Find("Resp3").transform;
            }
            // Yields the first true flag, or base3On itself; with all three false it is false,
            // which selects the QTE branch.
            IsOn = (base1On ? base1On : (base2On ? base2On : base3On));

            // abs rounds to an int, so this is a square test, not a circle: a gap of 19.4 becomes
            // 19 and passes, while 19.6 becomes 20 and fails.
            if (abs(transform.position.x - target.transform.position.x) < 20)
            {
                if (abs(transform.position.z - target.transform.position.z) < 20)
                {
                    // Set before branching; the QTE branch clears it again, so only the base
                    // branch goes on to the rockfall sequence.
                    esquive = true;
                    if (IsOn)
                    {
                        Cam.SetActiveRecursively(true);

                        Cam.transform.position = CamEbouli.transform.position;
                        Cam.transform.rotation = CamEbouli.transform.rotation;

                        Cam.transform.GetComponent("GestionCam").on = true;
                        // GestionCam hides this camera once Time.time passes this truncated time,
                        // then restores the player's SpeedTurn.
                        Cam.transform.GetComponent("GestionCam").nexttime = (int)(UnityEngine.Time.time + Cam.transform.GetComponent("GestionCam").rate);

                        ((dynamic)target.transform.GetComponent("Animation")).Play("Course_Croque_Chute");
                        ((dynamic)target.transform.GetComponent("SmoothLookAt")).enabled = false;
                    }
                    else
                    {
                        // QTE branch: the gameplay meshes are hidden while QTE_Trex shows its demo
                        // meshes and the demo camera runs.
                        anim_TREX_QTE.active = true;
                        ((dynamic)anim_TREX_QTE.GetComponent("QTE_Trex")).on = true;

                        ((dynamic)mesh_Trex.GetComponent("SkinnedMeshRenderer")).enabled = false;
                        ((dynamic)mesh_kati.GetComponent("SkinnedMeshRenderer")).enabled = false;
                        ((dynamic)mesh_Lunette.GetComponent("SkinnedMeshRenderer")).enabled = false;
                        ((dynamic)mesh_fusil.GetComponent("SkinnedMeshRenderer")).enabled = false;

                        DemoCam.active = true;
                        ((dynamic)DemoCam.GetComponent("CamDemo")).on = true;

                        ((dynamic)anim_TREX_QTE.GetComponent("Animation")).Play("Esquive");
                        ((dynamic)target.transform.GetComponent("SmoothLookAt")).target = UnityEngine.GameObject.FindWithTag("Retour").transform;
                        ((dynamic)target.transform.GetComponent("Replacement")).DemoTime = UnityEngine.Time.time + 5.5f;
                        ((dynamic)target.transform.GetComponent("Replacement")).on = true;

                        esquive = false;
                    }
                    ((dynamic)transform.GetComponent("Player_Controller")).enabled = false;
                    ((dynamic)transform.GetComponent("Animation")).Play("esquive_2");
                    ((dynamic)target.transform.GetComponent("Charge")).enabled = false;
                    // Disarming here makes the next frame enter the esquive branch or the idle
                    // branch.
                    on = false;
                }
            }
        }
        else if (esquive == true)
        {
            // While the T-rex animation plays, it closes 2% of the remaining gap to the base each
            // frame, and the player is pinned at the respawn point.
            if (target.animation.isPlaying)
            {
                target.transform.position = UnityEngine.Vector3.Lerp(target.transform.position, BaseToGo.position, 0.02f);
                transform.position = Respaw.position;
            }
            else
            {
                // One-time setup: place the rockfall at Ebouli's pose, play it, give control back
                // to the player and take one T-rex life.
                if (ebouliPlayed == false)
                {
                    EbouliOn.SetActiveRecursively(true);
                    EbouliOn.transform.position = Ebouli.transform.position;
                    EbouliOn.transform.rotation = Ebouli.transform.rotation;

                    EbouliOn.transform.animation.Play("chute");
                    ((dynamic)transform.GetComponent("Player_Controller")).enabled = true;
                    ((dynamic)target.GetComponent("TrexLife")).vie = ((dynamic)target.GetComponent("TrexLife")).vie - 1;
                    ebouliPlayed = true;
                }
                // This is checked on the same frame the rockfall starts, so the return waits for
                // the chute clip to finish playing.
                if (EbouliOn.transform.animation.isPlaying == false)
                {
                    // When JeuFini is set, the T-rex is not sent back, but the dodge state is
                    // still cleared.
                    if (((dynamic)target.transform.GetComponent("TrexLife")).JeuFini == false)
                    {
                        ((dynamic)target.transform.GetComponent("SmoothLookAt")).enabled = true;
                        ((dynamic)target.transform.GetComponent("SmoothLookAt")).target = UnityEngine.GameObject.FindWithTag("Retour").transform;
                        ((dynamic)target.transform.GetComponent("Replacement")).on = true;
                    }
                    esquive = false;
                    ebouliPlayed = false;
                }
            }
        }
        else
        {
            ((dynamic)transform.GetComponent("Player_Controller")).enabled = true;
        }
	}

	/// <summary>
	/// Returns the magnitude as an int; Convert.ToInt32 rounds to the nearest integer and sends
	/// halves to even, so -3.7 gives 4 and 2.5 gives 2.
	/// </summary>
	public int abs(dynamic nb)
	{
		int x = 0;
		if (nb < 0)
			x = Convert.ToInt32(nb * -1);
		else
			x = Convert.ToInt32(nb);
		return x;
	}
}
