/*
 * Finds the scene's cameras, creatures, cages, audio sources and text holders once at load and
 * keeps them in static fields, so that other scripts can use them through static helpers without
 * their own references. Awake has to run before Start, Update or any helper, because all of them
 * read those fields. Start places the creatures around their cages. Each frame, Update keeps the
 * pteros wandering inside a sphere and the brachios inside a horizontal circle. Each creature's
 * speed, direction and timers live in a "GOInfo" component that is read and written by property
 * name. Camera switching is split across two calls: ActiveCam turns the new camera on and raises
 * ChangementCam, and LateUpdate then turns the others off.
 */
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
	/// <summary>
	/// Parent object whose children are the cameras. ActiveCam, DesactivCam, Awake and LateUpdate
	/// find a camera by its child name.
	/// </summary>
	static public GameObject DumCamera;

	static public GameObject Dialogue;

	/// <summary>
	/// Parent object whose children are the sound sources. PlaySound finds a source by its child
	/// name.
	/// </summary>
	static public GameObject DumAudio;

	/// <summary>
	/// Reference point for PlaySound, which places each sound source at the same offset from this
	/// object as the sound has from the given listener.
	/// </summary>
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

	/// <summary>
	/// These groups are typed as object, so their transform is read by property name at runtime
	/// instead of through GameObject.
	/// </summary>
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

	/// <summary>
	/// Starts as "Main Camera" and is replaced by ActiveCam. LateUpdate keeps only this camera
	/// active, and the rain follows it each frame.
	/// </summary>
	static public GameObject CurrentCamera;

	static public GameObject Pluie;

	/// <summary>
	/// Set by ActiveCam and cleared by LateUpdate, so the other cameras are turned off once per
	/// camera switch.
	/// </summary>
	static public bool ChangementCam = false;

	public object timerTest;

	/// <summary>
	/// GameObject.Find only returns active objects, so every lookup runs before the loops below
	/// deactivate cameras and audio sources. If the deactivation came first, the objects it turns
	/// off could no longer be found by name.
	/// </summary>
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
			// Leaves only "Main Camera" active among the camera children, so the scene starts on
			// that view.
			IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(DumCamera.transform);
			while (enumerator.MoveNext())
			{
				Transform child = (Transform)RuntimeServices.Coerce(enumerator.Current,typeof(Transform));
				if (child.gameObject.name != "Main Camera")
				{
					child.active = false;
					UnityRuntimeServices.Update(enumerator, child);
				}
			}
		}
		{
			// Every audio child starts inactive, and PlaySound reactivates one just before playing
			// it.
			IEnumerator enumerator2 = UnityRuntimeServices.GetEnumerator(DumAudio.transform);
			while (enumerator2.MoveNext())
			{
				Transform child2 = (Transform)RuntimeServices.Coerce(enumerator2.Current,typeof(Transform));
				child2.active = false;
				UnityRuntimeServices.Update(enumerator2, child2);
			}
		}
	}

	public virtual void Start()
	{
		// Stores the start time as a boxed float.
		timerTest = Time.time;
		ChangementCam = false;
		// Puts the T-rex and its baby at the centres of their cages.
		TrexInGame.transform.position = CageInGame.transform.position;
		BBTrexInGame.transform.position = CageBBInGame.transform.position;
		{
			// Each ptero gets a random integer offset of -80 to 79 on each axis (the int
			// Random.Range excludes the maximum) from the CageA centre. For example, a roll of
			// (10,-80,79) puts one at the cage position plus (10,-80,79).
			IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(RuntimeServices.GetProperty(PteroGpInGame, "transform"));
			while (enumerator.MoveNext())
			{
				Transform child = (Transform)RuntimeServices.Coerce(enumerator.Current,typeof(Transform));
				Vector3 randPos = new Vector3(UnityEngine.Random.Range(-80, 80), UnityEngine.Random.Range(-80, 80), UnityEngine.Random.Range(-80, 80));
				child.position = Cage2InGame.transform.position + randPos;
				UnityRuntimeServices.Update(enumerator, child);
			}
		}
		{
			// Every brachio starts on the cage centre.
			IEnumerator enumerator2 = UnityRuntimeServices.GetEnumerator(RuntimeServices.GetProperty(BrachioGpInGame, "transform"));
			while (enumerator2.MoveNext())
			{
				Transform child2 = (Transform)RuntimeServices.Coerce(enumerator2.Current,typeof(Transform));
				child2.position = CageBrachioInGame.transform.position;
				UnityRuntimeServices.Update(enumerator2, child2);
			}
		}
		// Moves PfBrachio1 by (+20,0,-20) and PfBrachio2 by (-20,0,+20) from where they currently
		// are, which puts 40 units between them on both x and z if they started together.
		GameObject.Find("PfBrachio1").transform.position = new Vector3(GameObject.Find("PfBrachio1").transform.position.x + 20, GameObject.Find("PfBrachio1").transform.position.y + 0, GameObject.Find("PfBrachio1").transform.position.z - 20);
		GameObject.Find("PfBrachio2").transform.position = new Vector3(GameObject.Find("PfBrachio2").transform.position.x - 20, GameObject.Find("PfBrachio2").transform.position.y + 0, GameObject.Find("PfBrachio2").transform.position.z + 20);
		// These speeds are read back by AutoMove through GetSpeed, so each brachio moves at its
		// own rate.
		RuntimeServices.SetProperty(GameObject.Find("PfBrachio1").GetComponent("GOInfo"), "m_Speed", 5);
		RuntimeServices.SetProperty(GameObject.Find("PfBrachio2").GetComponent("GOInfo"), "m_Speed", 4);
		RuntimeServices.SetProperty(GameObject.Find("PfBrachio3").GetComponent("GOInfo"), "m_Speed", 5);
		// The sound position and the listener are the same object here, so the distance is 0 and
		// is clamped to 5. The volume is then 10/5 + 0 = 2.
		PlaySound("Son1", ListenerInGame, ListenerInGame, 0);
		PlaySound("Son2", ListenerInGame, ListenerInGame, 0);
		PlaySound("SonPluie", ListenerInGame, ListenerInGame, 0);
	}

    public virtual void Update()
    {
        {
            // The child is looked up again by its name, and that object is driven by the 3D cage
            // logic.
            IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(RuntimeServices.GetProperty(PteroGpInGame, "transform"));
            while (enumerator.MoveNext())
            {
                Transform pl = (Transform)RuntimeServices.Coerce(enumerator.Current, typeof(Transform));
                Cage3D(Cage2InGame, GameObject.Find(pl.gameObject.name));
                UnityRuntimeServices.Update(enumerator, pl);
            }
        }
        {
            // Brachios use the flat cage, so their pull back toward the centre never changes their
            // height.
            IEnumerator enumerator2 = UnityRuntimeServices.GetEnumerator(RuntimeServices.GetProperty(BrachioGpInGame, "transform"));
            while (enumerator2.MoveNext())
            {
                Transform bra = (Transform)RuntimeServices.Coerce(enumerator2.Current, typeof(Transform));
                Cage2D(CageBrachioInGame, GameObject.Find(bra.gameObject.name));
                UnityRuntimeServices.Update(enumerator2, bra);
            }

        }

        // Puts the rain 10 units above the current camera every frame.
        Pluie.transform.position = CurrentCamera.transform.position;
        Pluie.transform.position = new Vector3(Pluie.transform.position.x, Pluie.transform.position.y + 10, Pluie.transform.position.z);



    }
	
	/// <summary>
	/// Runs after every Update of the frame. Any camera child other than CurrentCamera is
	/// deactivated here, and then the flag is cleared so this runs once per ActiveCam.
	/// </summary>
	public virtual void LateUpdate()
	{
		if (ChangementCam == true)
		{
			IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(DumCamera.transform);
			while (enumerator.MoveNext())
			{
				Transform child = (Transform)RuntimeServices.Coerce(enumerator.Current,typeof(Transform));
				if (child.gameObject != CurrentCamera)
				{
					child.active = false;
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

	/// <summary>
	/// Turns the character mesh, glasses and rifle on or off together.
	/// </summary>
	static public void ShowLandevikInGame(bool _show)
	{
		ActiveGO(LandevikInGameMesh, _show);
		ActiveGO(LunetteInGameMesh, _show);
		ActiveGO(FusilInGameMesh, _show);
	}

	/// <summary>
	/// Enables or disables the player controller and the vision-mode script, found by component
	/// name, to give or take away player control.
	/// </summary>
	static public void ControlLandevikInGame(bool _show)
	{
		RuntimeServices.SetProperty(LandevikInGame.GetComponent("Player_Controller"), "enabled", _show);
		RuntimeServices.SetProperty(LandevikInGame.GetComponent("CB_ModeVision"), "enabled", _show);
	}

	static public void ShowTrexInGame(bool _show)
	{
		ActiveGO(TrexInGameMesh, _show);
	}

	static public void ShowHelicoInGame(bool _show)
	{
		ActiveGO(HelicoInGameMesh, _show);
	}

	/// <summary>
	/// Copies the spline's pose, then adds the source's x and z to it, while y comes only from the
	/// spline. For example, a spline at (10,50,0) and a source at (3,0,4) give (13,50,4).
	/// </summary>
	static public void HelicoFollow(GameObject _source)
	{
		HelicoInGame.transform.position = HelicoSpline.transform.position;
		HelicoInGame.transform.rotation = HelicoSpline.transform.rotation;
		Vector3 position = HelicoInGame.transform.position;
		position.x += _source.transform.position.x;
		HelicoInGame.transform.position = position;
		Vector3 position2 = HelicoInGame.transform.position;
		position2.z += _source.transform.position.z;
		HelicoInGame.transform.position = position2;
	}

	/// <summary>
	/// Same as HelicoFollow, except that y is then replaced by _value instead of the spline's
	/// height.
	/// </summary>
	static public void HelicoFollowWithY(GameObject _source, float _value)
	{
		HelicoInGame.transform.position = HelicoSpline.transform.position;
		HelicoInGame.transform.rotation = HelicoSpline.transform.rotation;
		Vector3 position = HelicoInGame.transform.position;
		position.x += _source.transform.position.x;
		HelicoInGame.transform.position = position;
		Vector3 position2 = HelicoInGame.transform.position;
		position2.z += _source.transform.position.z;
		HelicoInGame.transform.position = position2;
		Vector3 position3 = HelicoInGame.transform.position;
		position3.y = _value;
		HelicoInGame.transform.position = position3;
	}

	/// <summary>
	/// Sets absolute coordinates from the source and leaves the rotation unchanged. For example, a
	/// source at (5,2,40) gives x=5, z=40-28=12, y=2+120=122.
	/// </summary>
	static public void HelicoSpotFollow(GameObject _source)
	{
		Vector3 position = HelicoInGame.transform.position;
		position.x = _source.transform.position.x;
		HelicoInGame.transform.position = position;
		Vector3 position2 = HelicoInGame.transform.position;
		position2.z = _source.transform.position.z - 28;
		HelicoInGame.transform.position = position2;
		Vector3 position3 = HelicoInGame.transform.position;
		position3.y = _source.transform.position.y + 120;
		HelicoInGame.transform.position = position3;
	}

	static public void JouerAnim(GameObject _GO, string _szNom)
	{
		((Animation)_GO.GetComponent("Animation")).Play(_szNom);
	}

	/// <summary>
	/// Works on a boxed number through runtime operators: a negative value is multiplied by -1, and
	/// the result is unboxed as an int.
	/// </summary>
	static public int abs(object nb)
	{
		object resultat;
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", nb, 0)))
		{
			resultat = RuntimeServices.InvokeBinaryOperator("op_Multiply", nb, (-1));
		}
		else
		{
			resultat = nb;
		}
		return RuntimeServices.UnboxInt32(resultat);
	}

	/// <summary>
	/// Adds normalized direction × deltaTime × GOInfo speed, so the distance moved per second does
	/// not depend on frame rate. For example, speed 5 at deltaTime 0.02 moves 0.1 units in that
	/// frame. A zero direction normalizes to zero, so the object stays where it is.
	/// </summary>
	static public void AutoMove(GameObject _GO, Vector3 _direction)
	{
		Vector3 direction = Vector3.Normalize(_direction);
		_GO.transform.position = ((Vector3)RuntimeServices.InvokeBinaryOperator("op_Addition", _GO.transform.position, RuntimeServices.InvokeBinaryOperator("op_Multiply", direction, RuntimeServices.InvokeBinaryOperator("op_Multiply", Time.deltaTime, GetSpeed(_GO)))));
	}

	static public void ChangeDirection(GameObject _GO, Vector3 _direction)
	{
		RuntimeServices.SetProperty(_GO.GetComponent("GOInfo"), "m_Direction", _direction);
	}

	/// <summary>
	/// Rotates the stored direction about world up by a whole number of degrees from -90 to 89. Its
	/// y component is unchanged.
	/// </summary>
	static public void RandDirection2D(GameObject _GO)
	{
		Vector3 direction = ((Vector3)RuntimeServices.GetProperty(_GO.GetComponent("GOInfo"), "m_Direction"));
		Quaternion rotation = Quaternion.AngleAxis(UnityEngine.Random.Range(-90, 90), new Vector3(0, 1, 0));
		ChangeDirection(_GO, rotation * direction);
	}

	/// <summary>
	/// Builds an axis from integer components of -10 to 9 and normalizes it, then rotates the
	/// current direction about that axis by -90 to 89 degrees.
	/// </summary>
	static public void RandDirection3D(GameObject _GO)
	{
		Vector3 direction = ((Vector3)GetDirection(_GO));
		Vector3 axe = new Vector3(UnityEngine.Random.Range(-10, 10), UnityEngine.Random.Range(-10, 10), UnityEngine.Random.Range(-10, 10));
		axe = Vector3.Normalize(axe);
		Quaternion rotation = Quaternion.AngleAxis(UnityEngine.Random.Range(-90, 90), axe);
		ChangeDirection(_GO, rotation * direction);
	}

	/// <summary>
	/// Moves a creature freely but keeps it within the cage's SphereCollider radius on the
	/// horizontal plane.
	/// </summary>
	static public void Cage2D(GameObject _CageSource, GameObject _Prisonier)
	{
		Vector3 positionCage = _CageSource.transform.position;
		Vector3 positionPrisonnier = _Prisonier.transform.position;
		object rayon = RuntimeServices.GetProperty(_CageSource.GetComponent("SphereCollider"), "radius");
		// The threshold is rolled again on each call, from 2 to 19 seconds. Each call compares the
		// time since the last turn with the new roll, and a turn resets the timer.
		if (RuntimeServices.UnboxInt32(abs(RuntimeServices.InvokeBinaryOperator("op_Subtraction", Time.time, GetTimerCage(_Prisonier)))) > UnityEngine.Random.Range(2, 20))
		{
			RandDirection2D(_Prisonier);
			SetTimerCage(_Prisonier, Time.time);
		}
		// The leash check runs after the random turn, so when the creature is outside the radius,
		// its pull back replaces any new random heading.
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", Vector3.Distance(positionCage, positionPrisonnier), rayon)))
		{
			// Uses the creature's own y for the cage point, so the return heading is flat. Here
			// the timer is not reset, unlike in Cage3D.
			Vector3 direction = new Vector3(positionCage.x, positionPrisonnier.y, positionCage.z) - positionPrisonnier;
			ChangeDirection(_Prisonier, direction);
		}
		AutoMove(_Prisonier, (Vector3)GetDirection(_Prisonier));
	}

	/// <summary>
	/// Same scheme as Cage2D, but in full 3D. The random turn threshold is 5 to 9 seconds.
	/// </summary>
	static public void Cage3D(GameObject _CageSource, GameObject _Prisonier)
	{
		Vector3 positionCage = _CageSource.transform.position;
		Vector3 positionPrisonnier = _Prisonier.transform.position;
		object rayon = RuntimeServices.GetProperty(_CageSource.GetComponent("SphereCollider"), "radius");
		if (RuntimeServices.UnboxInt32(abs(RuntimeServices.InvokeBinaryOperator("op_Subtraction", Time.time, GetTimerCage(_Prisonier)))) > UnityEngine.Random.Range(5, 10))
		{
			RandDirection3D(_Prisonier);
			SetTimerCage(_Prisonier, Time.time);
		}
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", Vector3.Distance(positionCage, positionPrisonnier), rayon)))
		{
			// Points straight at the cage centre, including height.
			Vector3 direction = positionCage - positionPrisonnier;
			ChangeDirection(_Prisonier, direction);
			// Resets the timer so that the return heading lasts at least 5 seconds before a random
			// turn can replace it.
			SetTimerCage(_Prisonier, Time.time);
		}
		AutoMove(_Prisonier, (Vector3)GetDirection(_Prisonier));
	}

	/// <summary>
	/// Returns the GOInfo speed boxed as object, so callers combine it through runtime operators.
	/// </summary>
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

	/// <summary>
	/// Disables the text component on every dialogue child, which hides all text.
	/// </summary>
	static public void CleanText()
	{
		{
			IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(Dialogue.transform);
			while (enumerator.MoveNext())
			{
				Transform child = (Transform)RuntimeServices.Coerce(enumerator.Current,typeof(Transform));
				RuntimeServices.SetProperty(child.GetComponent("SetTexteEvent"), "enabled", false);
				UnityRuntimeServices.Update(enumerator, child);
			}
		}
	}

	/// <summary>
	/// Every audio child named _nomSource is adjusted and played.
	/// </summary>
	static public void PlaySound(string _nomSource, GameObject _posSound, GameObject _posListener, float _soundStrength)
	{
		IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(DumAudio.transform);
		while (enumerator.MoveNext())
		{
			Transform child = (Transform)RuntimeServices.Coerce(enumerator.Current,typeof(Transform));
			if (child.gameObject.name == _nomSource)
			{
				float distance = Vector3.Distance(_posSound.transform.position, _posListener.transform.position);
				// The distance has a floor of 5, so the volume from distance is at most 10/5 = 2.
				// For example, a distance of 20 gives 0.5 plus _soundStrength.
				if (distance < 5)
				{
					distance = 5;
				}
				RuntimeServices.SetProperty(child.GetComponent("AudioSource"), "minVolume", 10 / distance + _soundStrength);
				UnityRuntimeServices.Update(enumerator, child);
				RuntimeServices.SetProperty(child.GetComponent("AudioSource"), "maxVolume", 10 / distance + _soundStrength);
				UnityRuntimeServices.Update(enumerator, child);
				// Turns the reference listener like _posListener, then places the source at the
				// same offset from the reference as the sound has from _posListener.
				ListenerInGame.transform.rotation = _posListener.transform.rotation;
				child.transform.position = ListenerInGame.transform.position + _posSound.transform.position - _posListener.transform.position;
				UnityRuntimeServices.Update(enumerator, child);
				child.active = true;
				UnityRuntimeServices.Update(enumerator, child);
				((AudioSource)child.GetComponent("AudioSource")).Play();
				UnityRuntimeServices.Update(enumerator, child);
			}
		}
	}

	/// <summary>
	/// Only activates the named camera and records it. The other cameras stay on until LateUpdate
	/// of this frame. If no child matches, nothing changes. If several match, the last one becomes
	/// CurrentCamera.
	/// </summary>
	static public void ActiveCam(string _str)
	{
		{
			IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(DumCamera.transform);
			while (enumerator.MoveNext())
			{
				Transform child = (Transform)RuntimeServices.Coerce(enumerator.Current,typeof(Transform));
				if (child.gameObject.name == _str)
				{
					child.active = true;
					UnityRuntimeServices.Update(enumerator, child);
					CurrentCamera = child.gameObject;
					UnityRuntimeServices.Update(enumerator, child);
					ChangementCam = true;
				}
			}
		}
	}

	/// <summary>
	/// Deactivates the named camera but leaves CurrentCamera and ChangementCam as they are.
	/// </summary>
	static public void DesactivCam(string _str)
	{
		{
			IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(DumCamera.transform);
			while (enumerator.MoveNext())
			{
				Transform child = (Transform)RuntimeServices.Coerce(enumerator.Current,typeof(Transform));
				if (child.gameObject.name == _str)
				{
					child.active = false;
					UnityRuntimeServices.Update(enumerator, child);
				}
			}
		}
	}

	/// <summary>
	/// Clears all text first, so at most the children named _str stay enabled.
	/// </summary>
	static public void ShowText(string _str)
	{
		CleanText();
		{
			IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(Dialogue.transform);
			while (enumerator.MoveNext())
			{
				Transform child = (Transform)RuntimeServices.Coerce(enumerator.Current,typeof(Transform));
				if (child.gameObject.name == _str)
				{
					RuntimeServices.SetProperty(child.GetComponent("SetTexteEvent"), "enabled", true);
					UnityRuntimeServices.Update(enumerator, child);
				}
			}
		}
	}

	/// <summary>
	/// Charge uses speed 20 with the "Course" animation, and calm mode uses speed 5 with "Marche".
	/// </summary>
	static public void TrexModeCharge()
	{
		SetSpeed(TrexInGame, 20);
		JouerAnim(TrexInGame, "Course");
	}

	static public void TrexModeTranquil()
	{
		SetSpeed(TrexInGame, 5);
		JouerAnim(TrexInGame, "Marche");
	}

	/// <summary>
	/// Takes control away from the player. It then points the T-rex's movement direction at the
	/// character and turns the character to face the T-rex, before both animations start.
	/// </summary>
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
		// Reads the position the LastPos component recorded in its LateUpdate, which is the
		// object's position at the end of the previous frame.
		return RuntimeServices.GetProperty(_GO.GetComponent("LastPos"), "m_LastPosition");
	}

	/// <summary>
	/// Puts the on-screen button at a random integer x from 100 to 699 and y from 100 to 499.
	/// </summary>
	static public void RandPosBoutonQTE()
	{
		RuntimeServices.SetProperty(GameObject.Find("BoutonQTE").GetComponent("CB_Bouton_trex"), "CB_PosXBouton", UnityEngine.Random.Range(100, 700));
		RuntimeServices.SetProperty(GameObject.Find("BoutonQTE").GetComponent("CB_Bouton_trex"), "CB_PosYBouton", UnityEngine.Random.Range(100, 500));
	}

	public virtual void Main()
	{
	}

}
