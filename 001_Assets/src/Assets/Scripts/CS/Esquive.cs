using System;

[Serializable]
public class Esquive : UnityEngine.MonoBehaviour
{
	public bool on = false;
	public UnityEngine.Transform target;

	public dynamic EbouliOn;
	public dynamic Cam;
	public dynamic CamEbouli;
	public dynamic Respaw;
	public dynamic Ebouli;
	public dynamic IsOn;
	public dynamic esquive;
	public UnityEngine.Transform BaseToGo;
	public dynamic ebouliPlayed;
	public UnityEngine.Transform anim_TREX_QTE;
	public UnityEngine.Transform mesh_kati;
	public UnityEngine.Transform mesh_Lunette;
	public UnityEngine.Transform mesh_fusil;
	public UnityEngine.Transform mesh_Trex;
	public UnityEngine.Transform DemoCam;
	public void Start()
	{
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
		bool b = true;
		dynamic x, y, z, o, p, q, r, s;
        if (on)
        {
            ((dynamic)UnityEngine.GameObject.FindWithTag("BouleQTE").transform.GetComponent("CB_Bouton_trex")).enabled = false;
            ((dynamic)target.GetComponent("Attaque")).on = false;

            x = ((dynamic)UnityEngine.GameObject.FindWithTag("base1").transform.GetComponent("BaseOn")).IsOn;
            y = ((dynamic)UnityEngine.GameObject.FindWithTag("base2").transform.GetComponent("BaseOn")).IsOn;
            z = ((dynamic)UnityEngine.GameObject.FindWithTag("base3").transform.GetComponent("BaseOn")).IsOn;
			if (x)
            {
                BaseToGo = UnityEngine.GameObject.FindWithTag("base1").transform;
                Respaw = UnityEngine.GameObject.Find("Resp1").transform;
            }
            else if (y)
            {
                BaseToGo = UnityEngine.GameObject.FindWithTag("base2").transform;
                Respaw = UnityEngine.GameObject.Find("Resp2").transform;
            }
            else if (z)
            {
                BaseToGo = UnityEngine.GameObject.FindWithTag("base3").transform;
                Respaw = UnityEngine.GameObject.Find("Resp3").transform;
            }
            IsOn = (x ? x : (y ? y : z));

            if (abs(transform.position.x - target.transform.position.x) < 20)
            {
                if (abs(transform.position.z - target.transform.position.z) < 20)
                {
                    esquive = true;
                    if (IsOn)
                    {
                        Cam.SetActiveRecursively(true);

                        o = CamEbouli.transform.position;
                        Cam.transform.position = o;
                        p = CamEbouli.transform.rotation;
                        Cam.transform.rotation = p;

                        Cam.transform.GetComponent("GestionCam").on = true;
                        q = Cam.transform.GetComponent("GestionCam").rate;
                        Cam.transform.GetComponent("GestionCam").nexttime = (int)(UnityEngine.Time.time + q);

                        ((dynamic)target.transform.GetComponent("Animation")).Play("Course_Croque_Chute");
                        ((dynamic)target.transform.GetComponent("SmoothLookAt")).enabled = false;
                    }
                    else
                    {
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
                    z = this.transform.GetComponent("CharacterController");
                    ((dynamic)transform.GetComponent("Player_Controller")).enabled = false;
                    ((dynamic)transform.GetComponent("Animation")).Play("esquive_2");
                    ((dynamic)target.transform.GetComponent("Charge")).enabled = false;
                    on = false;
                }
            }
        }
        else if (esquive == true)
        {
            if (target.animation.isPlaying == b)
            {
                target.transform.position = UnityEngine.Vector3.Lerp(target.transform.position, BaseToGo.position, 0.02f);
                transform.position = Respaw.position;
            }
            else
            {
                if (ebouliPlayed == false)
                {
                    EbouliOn.SetActiveRecursively(true);
                    r = Ebouli.transform.position;
                    EbouliOn.transform.position = r;
                    s = Ebouli.transform.rotation;
                    EbouliOn.transform.rotation = s;

                    EbouliOn.transform.animation.Play("chute");
                    ((dynamic)transform.GetComponent("Player_Controller")).enabled = true;
                    ((dynamic)target.GetComponent("TrexLife")).vie = ((dynamic)target.GetComponent("TrexLife")).vie - 1;
                    ebouliPlayed = true;
                }
                if (EbouliOn.transform.animation.isPlaying == false)
                {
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
