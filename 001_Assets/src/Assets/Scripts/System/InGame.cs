using System;
using System.Collections;
using System.Collections.Generic;
using System.Security;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using System.Runtime.CompilerServices;

[Serializable]
public class InGame : MonoBehaviour
{
	static public GameObject DumCamera;

	static public GameObject Dialogue;

	static public GameObject DumAudio;

	static public GameObject ListenerInGame;

	static public GameObject StartPos;

	static public GameObject LandevikInGame;

	static public GameObject LandevikInGameMesh;

	static public GameObject FusilInGameMesh;

	static public GameObject LunetteInGameMesh;

	static public GameObject HelicoInGame;

	static public GameObject HelicoInGameMesh;

	static public GameObject HelicoPath;

	static public GameObject HelicoSpline;

	static public GameObject TrexInGame;

	static public GameObject TrexInGameMesh;

	static public GameObject BBTrexInGame;

	static public GameObject CageInGame;

	static public GameObject CageBBInGame;

	static public GameObject Cage2InGame;

	static public GameObject CagePteroAttaque;

	static public GameObject CageBrachioInGame;

	static public GameObject CageCombatFinal;

	static public GameObject CageEnregistrement_BB;

	static public GameObject CagePoursuiteLandevikInGame;

	static public object PteroGpInGame;

	static public object BrachioGpInGame;

	static public object PteroGpAttaque;

	static public GameObject HUD;

	static public GameObject ContainerInGame;

	static public GameObject ContainerMeshliane;

	static public GameObject TrexMeshDem_1;

	static public GameObject TrexMeshDem_2;

	static public GameObject LandevikMeshDem;

	static public GameObject Liane1_MeshDem;

	static public GameObject Liane2_MeshDem;

	static public GameObject Liane3_MeshDem;

	static public GameObject TrexMeshQTE;

	static public GameObject CurrentCamera;

	static public GameObject Pluie;

	static public bool ChangementCam = false;

	public object timerTest;

	public virtual void Awake()
	{
		ChangementCam = false;
		StartPos = GameObject.Find("StartPos");
		DumCamera = GameObject.Find("DummyCamera");
		HUD = GameObject.Find("HUD");
		Dialogue = GameObject.Find("DummyText");
		LandevikInGame = GameObject.Find("Landevik");
		LandevikInGameMesh = GameObject.FindWithTag("KatiMesh");
		LunetteInGameMesh = GameObject.FindWithTag("LunetteMesh");
		FusilInGameMesh = GameObject.FindWithTag("fusilMesh");
		HelicoInGame = GameObject.Find("HelicoInGame");
		HelicoInGameMesh = GameObject.FindWithTag("HelicoMesh");
		HelicoPath = GameObject.Find("HelicoPath");
		HelicoSpline = GameObject.Find("HelicoSpline");
		TrexInGame = GameObject.Find("TREX");
		TrexInGameMesh = GameObject.FindWithTag("TrexMesh");
		BBTrexInGame = GameObject.Find("BabyTRex");
		CageInGame = GameObject.Find("Cage");
		CageBBInGame = GameObject.Find("CageBB");
		Cage2InGame = GameObject.Find("CageA");
		CagePteroAttaque = GameObject.Find("CagePteroAttaque");
		CageCombatFinal = GameObject.Find("CageCombatFinal");
		CageBrachioInGame = GameObject.Find("CageBrachio");
		CageEnregistrement_BB = GameObject.Find("CageEnregistrementBB");
		CagePoursuiteLandevikInGame = GameObject.Find("CagePoursuiteLandevik");
		PteroGpInGame = GameObject.Find("Ptero");
		PteroGpAttaque = GameObject.Find("PteroAttaque");
		ContainerInGame = GameObject.Find("ContainerArmature");
		BrachioGpInGame = GameObject.Find("Brachio");
		ContainerMeshliane = GameObject.FindWithTag("ContenerMeshLiane");
		TrexMeshDem_1 = GameObject.FindWithTag("TrexDemo2");
		TrexMeshDem_2 = GameObject.FindWithTag("TrexMeshLiane");
		LandevikMeshDem = GameObject.FindWithTag("LandevikMeshLiane");
		Liane1_MeshDem = GameObject.FindWithTag("Liane_1Mesh");
		Liane2_MeshDem = GameObject.FindWithTag("Liane_2Mesh");
		Liane3_MeshDem = GameObject.FindWithTag("Liane_3Mesh");
		TrexMeshQTE = GameObject.FindWithTag("TrexQTE");
		CurrentCamera = GameObject.Find("Main Camera");
		Pluie = GameObject.Find("Pluie");
		DumAudio = GameObject.Find("DummyAudio");
		ListenerInGame = GameObject.Find("ListenerArene");
		{
			IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(DumCamera.transform);
			while (enumerator.MoveNext())
			{
				Transform child = (Transform)RuntimeServices.Coerce(enumerator.Current,typeof(Transform));
				if (((Component)child).gameObject.name != "Main Camera")
				{
					((Component)child).active = false;
					UnityRuntimeServices.Update(enumerator, child);
				}
			}
		}
		{
			IEnumerator enumerator2 = UnityRuntimeServices.GetEnumerator(DumAudio.transform);
			while (enumerator2.MoveNext())
			{
				Transform child2 = (Transform)RuntimeServices.Coerce(enumerator2.Current,typeof(Transform));
				((Component)child2).active = false;
				UnityRuntimeServices.Update(enumerator2, child2);
			}
		}
	}

	public virtual void Start()
	{
		timerTest = Time.time;
		ChangementCam = false;
		TrexInGame.transform.position = CageInGame.transform.position;
		BBTrexInGame.transform.position = CageBBInGame.transform.position;
		{
			IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(RuntimeServices.GetProperty(PteroGpInGame, "transform"));
			while (enumerator.MoveNext())
			{
				Transform child = (Transform)RuntimeServices.Coerce(enumerator.Current,typeof(Transform));
				Vector3 randPos = new Vector3(UnityEngine.Random.Range(((int)-80), ((int)80)), UnityEngine.Random.Range(((int)-80), ((int)80)), UnityEngine.Random.Range(((int)-80), ((int)80)));
				child.position = Cage2InGame.transform.position + randPos;
				UnityRuntimeServices.Update(enumerator, child);
			}
		}
		{
			IEnumerator enumerator2 = UnityRuntimeServices.GetEnumerator(RuntimeServices.GetProperty(BrachioGpInGame, "transform"));
			while (enumerator2.MoveNext())
			{
				Transform child2 = (Transform)RuntimeServices.Coerce(enumerator2.Current,typeof(Transform));
				child2.position = CageBrachioInGame.transform.position;
				UnityRuntimeServices.Update(enumerator2, child2);
			}
		}
		GameObject.Find("PfBrachio1").transform.position = new Vector3(GameObject.Find("PfBrachio1").transform.position.x + 20, GameObject.Find("PfBrachio1").transform.position.y + 0, GameObject.Find("PfBrachio1").transform.position.z - 20);
		GameObject.Find("PfBrachio2").transform.position = new Vector3(GameObject.Find("PfBrachio2").transform.position.x - 20, GameObject.Find("PfBrachio2").transform.position.y + 0, GameObject.Find("PfBrachio2").transform.position.z + 20);
		RuntimeServices.SetProperty(GameObject.Find("PfBrachio1").GetComponent("GOInfo"), "m_Speed", ((object)5));
		RuntimeServices.SetProperty(GameObject.Find("PfBrachio2").GetComponent("GOInfo"), "m_Speed", ((object)4));
		RuntimeServices.SetProperty(GameObject.Find("PfBrachio3").GetComponent("GOInfo"), "m_Speed", ((object)5));
		PlaySound("Son1", ListenerInGame, ListenerInGame, 0);
		PlaySound("Son2", ListenerInGame, ListenerInGame, 0);
		PlaySound("SonPluie", ListenerInGame, ListenerInGame, 0);
	}

    public virtual void Update()
    {
        {
            IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(RuntimeServices.GetProperty(PteroGpInGame, "transform"));
            while (enumerator.MoveNext())
            {
                Transform pl = (Transform)RuntimeServices.Coerce(enumerator.Current, typeof(Transform));
                Cage3D(Cage2InGame, GameObject.Find(((Component)pl).gameObject.name));
                UnityRuntimeServices.Update(enumerator, pl);
            }
        }
        {
            IEnumerator enumerator2 = UnityRuntimeServices.GetEnumerator(RuntimeServices.GetProperty(BrachioGpInGame, "transform"));
            while (enumerator2.MoveNext())
            {
                Transform bra = (Transform)RuntimeServices.Coerce(enumerator2.Current, typeof(Transform));
                Cage2D(CageBrachioInGame, GameObject.Find(((Component)bra).gameObject.name));
                UnityRuntimeServices.Update(enumerator2, bra);
            }

        }

        Pluie.transform.position = CurrentCamera.transform.position;
        Pluie.transform.position = new Vector3(Pluie.transform.position.x, Pluie.transform.position.y + 10, Pluie.transform.position.z);



    }
	
	public virtual void LateUpdate()
	{
		if (ChangementCam == true)
		{
			IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(DumCamera.transform);
			while (enumerator.MoveNext())
			{
				Transform child = (Transform)RuntimeServices.Coerce(enumerator.Current,typeof(Transform));
				if (((Component)child).gameObject != CurrentCamera)
				{
					((Component)child).active = false;
					UnityRuntimeServices.Update(enumerator, child);
				}
			}
			ChangementCam = false;
		}
	}

	static public void ActiveGO(GameObject _GO, bool _active)
	{
		_GO.active = _active;
	}

	static public void ShowLandevikInGame(bool _show)
	{
		ActiveGO(LandevikInGameMesh, _show);
		ActiveGO(LunetteInGameMesh, _show);
		ActiveGO(FusilInGameMesh, _show);
	}

	static public void ControlLandevikInGame(bool _show)
	{
		RuntimeServices.SetProperty(LandevikInGame.GetComponent("Player_Controller"), "enabled", ((object)_show));
		RuntimeServices.SetProperty(LandevikInGame.GetComponent("CB_ModeVision"), "enabled", ((object)_show));
	}

	static public void ShowTrexInGame(bool _show)
	{
		ActiveGO(TrexInGameMesh, _show);
	}

	static public void ShowHelicoInGame(bool _show)
	{
		ActiveGO(HelicoInGameMesh, _show);
	}

	static public void HelicoFollow(GameObject _source)
	{
		HelicoInGame.transform.position = HelicoSpline.transform.position;
		HelicoInGame.transform.rotation = HelicoSpline.transform.rotation;
		float num = HelicoInGame.transform.position.x + _source.transform.position.x;
		Vector3 position = HelicoInGame.transform.position;
		float num2;
		position.x = num2 = num;
		Vector3 vector;
		HelicoInGame.transform.position = vector = position;
		float num3 = HelicoInGame.transform.position.z + _source.transform.position.z;
		Vector3 position2 = HelicoInGame.transform.position;
		float num4;
		position2.z = num4 = num3;
		Vector3 vector2;
		HelicoInGame.transform.position = vector2 = position2;
	}

	static public void HelicoFollowWithY(GameObject _source, float _value)
	{
		HelicoInGame.transform.position = HelicoSpline.transform.position;
		HelicoInGame.transform.rotation = HelicoSpline.transform.rotation;
		float num = HelicoInGame.transform.position.x + _source.transform.position.x;
		Vector3 position = HelicoInGame.transform.position;
		float num2;
		position.x = num2 = num;
		Vector3 vector;
		HelicoInGame.transform.position = vector = position;
		float num3 = HelicoInGame.transform.position.z + _source.transform.position.z;
		Vector3 position2 = HelicoInGame.transform.position;
		float num4;
		position2.z = num4 = num3;
		Vector3 vector2;
		HelicoInGame.transform.position = vector2 = position2;
		float num5 = _value;
		Vector3 position3 = HelicoInGame.transform.position;
		float num6;
		position3.y = num6 = num5;
		Vector3 vector3;
		HelicoInGame.transform.position = vector3 = position3;
	}

	static public void HelicoSpotFollow(GameObject _source)
	{
		float num = _source.transform.position.x;
		Vector3 position = HelicoInGame.transform.position;
		float num2;
		position.x = num2 = num;
		Vector3 vector;
		HelicoInGame.transform.position = vector = position;
		float num3 = _source.transform.position.z - 28;
		Vector3 position2 = HelicoInGame.transform.position;
		float num4;
		position2.z = num4 = num3;
		Vector3 vector2;
		HelicoInGame.transform.position = vector2 = position2;
		float num5 = _source.transform.position.y + 120;
		Vector3 position3 = HelicoInGame.transform.position;
		float num6;
		position3.y = num6 = num5;
		Vector3 vector3;
		HelicoInGame.transform.position = vector3 = position3;
	}

	static public void JouerAnim(GameObject _GO, string _szNom)
	{
		((Animation)_GO.GetComponent("Animation")).Play(_szNom);
	}

	static public int abs(object nb)
	{
		object obj;
		if (RuntimeServices.ToBool(obj = RuntimeServices.InvokeBinaryOperator("op_LessThan", nb, 0)))
		{
			obj = RuntimeServices.InvokeBinaryOperator("op_Multiply", nb, (-1));
		}
		else
		{
			obj = nb;
		}
		return RuntimeServices.UnboxInt32(obj);
	}

	static public void AutoMove(GameObject _GO, Vector3 _direction)
	{
		int num = 10;
		Vector3 vector = Vector3.Normalize(_direction);
		_GO.transform.position = ((Vector3)RuntimeServices.InvokeBinaryOperator("op_Addition", _GO.transform.position, RuntimeServices.InvokeBinaryOperator("op_Multiply", vector, RuntimeServices.InvokeBinaryOperator("op_Multiply", Time.deltaTime, GetSpeed(_GO)))));
	}

	static public void ChangeDirection(GameObject _GO, Vector3 _direction)
	{
		Vector3 vector = _GO.transform.position;
		RuntimeServices.SetProperty(_GO.GetComponent("GOInfo"), "m_Direction", ((object)_direction));
	}

	static public void RandDirection2D(GameObject _GO)
	{
		Vector3 direction = ((Vector3)RuntimeServices.GetProperty(_GO.GetComponent("GOInfo"), "m_Direction"));
		Quaternion rotation = Quaternion.AngleAxis(UnityEngine.Random.Range(((int)-90), ((int)90)), new Vector3(((float)0), ((float)1), ((float)0)));
		ChangeDirection(_GO, rotation * direction);
	}

	static public void RandDirection3D(GameObject _GO)
	{
		Vector3 direction = ((Vector3)GetDirection(_GO));
		Vector3 vector = new Vector3(UnityEngine.Random.Range(((int)-10), ((int)10)), UnityEngine.Random.Range(((int)-10), ((int)10)), UnityEngine.Random.Range(((int)-10), ((int)10)));
		vector = Vector3.Normalize(vector);
		Quaternion rotation = Quaternion.AngleAxis(UnityEngine.Random.Range(((int)-90), ((int)90)), vector);
		ChangeDirection(_GO, rotation * direction);
	}

	static public void Cage2D(GameObject _CageSource, GameObject _Prisonier)
	{
		Vector3 position = _CageSource.transform.position;
		Vector3 position2 = _Prisonier.transform.position;
		object property = RuntimeServices.GetProperty(_CageSource.GetComponent("SphereCollider"), "radius");
		if (RuntimeServices.UnboxInt32(abs(RuntimeServices.InvokeBinaryOperator("op_Subtraction", Time.time, GetTimerCage(_Prisonier)))) > UnityEngine.Random.Range(((int)2), ((int)20)))
		{
			RandDirection2D(_Prisonier);
			SetTimerCage(_Prisonier, ((object)Time.time));
		}
		object obj = RuntimeServices.InvokeBinaryOperator("op_GreaterThan", Vector3.Distance(position, position2), property);
		if (RuntimeServices.ToBool(obj))
		{
			Vector3 direction = new Vector3(position.x, position2.y, position.z) - position2;
			ChangeDirection(_Prisonier, direction);
		}
		Vector3 direction2 = ((Vector3)GetDirection(_Prisonier));
		AutoMove(_Prisonier, direction2);
	}

	static public void Cage3D(GameObject _CageSource, GameObject _Prisonier)
	{
		Vector3 position = _CageSource.transform.position;
		Vector3 position2 = _Prisonier.transform.position;
		object property = RuntimeServices.GetProperty(_CageSource.GetComponent("SphereCollider"), "radius");
		if (RuntimeServices.UnboxInt32(abs(RuntimeServices.InvokeBinaryOperator("op_Subtraction", Time.time, GetTimerCage(_Prisonier)))) > UnityEngine.Random.Range(((int)5), ((int)10)))
		{
			RandDirection3D(_Prisonier);
			SetTimerCage(_Prisonier, ((object)Time.time));
		}
		object obj = RuntimeServices.InvokeBinaryOperator("op_GreaterThan", Vector3.Distance(position, position2), property);
		if (RuntimeServices.ToBool(obj))
		{
			Vector3 direction = position - position2;
			ChangeDirection(_Prisonier, direction);
			SetTimerCage(_Prisonier, ((object)Time.time));
		}
		Vector3 direction2 = ((Vector3)GetDirection(_Prisonier));
		AutoMove(_Prisonier, direction2);
	}

	[DuckTyped]
	static public object GetSpeed(GameObject _GO)
	{
		return RuntimeServices.GetProperty(_GO.GetComponent("GOInfo"), "m_Speed");
	}

	static public void SetSpeed(GameObject _GO, object _value)
	{
		RuntimeServices.SetProperty(_GO.GetComponent("GOInfo"), "m_Speed", _value);
	}

	[DuckTyped]
	static public object GetTimer(GameObject _GO)
	{
		return RuntimeServices.GetProperty(_GO.GetComponent("GOInfo"), "m_Timer");
	}

	[DuckTyped]
	static public object GetTimerCage(GameObject _GO)
	{
		return RuntimeServices.GetProperty(_GO.GetComponent("GOInfo"), "m_TimerCage");
	}

	static public void SetTimer(GameObject _GO, object _value)
	{
		RuntimeServices.SetProperty(_GO.GetComponent("GOInfo"), "m_Timer", _value);
	}

	static public void SetTimerCage(GameObject _GO, object _value)
	{
		RuntimeServices.SetProperty(_GO.GetComponent("GOInfo"), "m_TimerCage", _value);
	}

	[DuckTyped]
	static public object GetDirection(GameObject _GO)
	{
		return RuntimeServices.GetProperty(_GO.GetComponent("GOInfo"), "m_Direction");
	}

	static public void CleanText()
	{
		{
			IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(Dialogue.transform);
			while (enumerator.MoveNext())
			{
				Transform child = (Transform)RuntimeServices.Coerce(enumerator.Current,typeof(Transform));
				RuntimeServices.SetProperty(((Component)child).GetComponent("SetTexteEvent"), "enabled", ((object)false));
				UnityRuntimeServices.Update(enumerator, child);
			}
		}
	}

	static public void PlaySound(string _nomSource, GameObject _posSound, GameObject _posListener, float _soundStrength)
	{
		IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(DumAudio.transform);
		while (enumerator.MoveNext())
		{
			Transform child = (Transform)RuntimeServices.Coerce(enumerator.Current,typeof(Transform));
			if (((Component)child).gameObject.name == _nomSource)
			{
				float num = Vector3.Distance(_posSound.transform.position, _posListener.transform.position);
				if (num < 5)
				{
					num = 5;
				}
				RuntimeServices.SetProperty(((Component)child).GetComponent("AudioSource"), "minVolume", ((object)((float)10 / num + _soundStrength)));
				UnityRuntimeServices.Update(enumerator, child);
				RuntimeServices.SetProperty(((Component)child).GetComponent("AudioSource"), "maxVolume", ((object)((float)10 / num + _soundStrength)));
				UnityRuntimeServices.Update(enumerator, child);
				ListenerInGame.transform.rotation = _posListener.transform.rotation;
				((Component)child).transform.position = ListenerInGame.transform.position + _posSound.transform.position - _posListener.transform.position;
				UnityRuntimeServices.Update(enumerator, child);
				((Component)child).active = true;
				UnityRuntimeServices.Update(enumerator, child);
				((AudioSource)((Component)child).GetComponent("AudioSource")).Play();
				UnityRuntimeServices.Update(enumerator, child);
			}
		}
	}

	static public void ActiveCam(string _str)
	{
		{
			IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(DumCamera.transform);
			while (enumerator.MoveNext())
			{
				Transform child = (Transform)RuntimeServices.Coerce(enumerator.Current,typeof(Transform));
				if (((Component)child).gameObject.name == _str)
				{
					((Component)child).active = true;
					UnityRuntimeServices.Update(enumerator, child);
					CurrentCamera = ((Component)child).gameObject;
					UnityRuntimeServices.Update(enumerator, child);
					ChangementCam = true;
				}
			}
		}
	}

	static public void DesactivCam(string _str)
	{
		{
			IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(DumCamera.transform);
			while (enumerator.MoveNext())
			{
				Transform child = (Transform)RuntimeServices.Coerce(enumerator.Current,typeof(Transform));
				if (((Component)child).gameObject.name == _str)
				{
					((Component)child).active = false;
					UnityRuntimeServices.Update(enumerator, child);
				}
			}
		}
	}

	static public void ShowText(string _str)
	{
		CleanText();
		{
			IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(Dialogue.transform);
			while (enumerator.MoveNext())
			{
				Transform child = (Transform)RuntimeServices.Coerce(enumerator.Current,typeof(Transform));
				if (((Component)child).gameObject.name == _str)
				{
					RuntimeServices.SetProperty(((Component)child).GetComponent("SetTexteEvent"), "enabled", ((object)true));
					UnityRuntimeServices.Update(enumerator, child);
				}
			}
		}
	}

	static public void TrexModeCharge()
	{
		SetSpeed(TrexInGame, ((object)20));
		JouerAnim(TrexInGame, "Course");
	}

	static public void TrexModeTranquil()
	{
		SetSpeed(TrexInGame, ((object)5));
		JouerAnim(TrexInGame, "Marche");
	}

	static public void TrexModeAgressif(GameObject _GO)
	{
		ControlLandevikInGame(false);
		ChangeDirection(TrexInGame, LandevikInGame.transform.position - TrexInGame.transform.position);
		LandevikInGame.transform.LookAt(TrexInGame.transform.position);
		JouerAnim(TrexInGame, "CroqueSurPlace");
		JouerAnim(LandevikInGame, "Stand04");
	}

	static public void TrexLook(GameObject _GO)
	{
	}

	[DuckTyped]
	static public object GetIsInterpol(GameObject _GO)
	{
		return RuntimeServices.GetProperty(_GO.GetComponent("GOInfo"), "m_IsInterpol");
	}

	[DuckTyped]
	static public object GetLastPos(GameObject _GO)
	{
		return RuntimeServices.GetProperty(_GO.GetComponent("LastPos"), "m_LastPosition");
	}

	static public void RandPosBoutonQTE()
	{
		RuntimeServices.SetProperty(GameObject.Find("BoutonQTE").GetComponent("CB_Bouton_trex"), "CB_PosXBouton", ((object)UnityEngine.Random.Range(((int)100), ((int)700))));
		RuntimeServices.SetProperty(GameObject.Find("BoutonQTE").GetComponent("CB_Bouton_trex"), "CB_PosYBouton", ((object)UnityEngine.Random.Range(((int)100), ((int)500))));
	}

	public virtual void Main()
	{
	}

}
