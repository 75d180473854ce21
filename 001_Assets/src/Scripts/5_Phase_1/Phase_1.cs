/*
 * Drives the first phase as a step counter in m_Etat that advances from 0 to 6 by polling the Etat
 * field of demo and trigger components every frame. Each demo or trigger is enabled when its step
 * begins and disabled once its Etat reaches the expected value, so only the current one runs.
 * Awake fills the references with GameObject.Find, and Start and Update rely on them. The last
 * step hands control to Phase_2 and disables this script.
 */
using UnityEngine;

[System.Serializable]
public	class	Phase_1	: MonoBehaviour
{
	public	GameObject	_Demo1;
	public	GameObject	_Demo2;
	public	GameObject	_Demo3;
	public	GameObject	_DemoFumi;
	public	GameObject	_Trg1;
	public	GameObject	_Trg2;
	public	GameObject	_TrgFumi;

	/// <summary>
	/// Step meaning: 0 Demo1, 1 reach Trigger_1, 2 Demo2, 3 reach TriggerFumi, 4 DemoGetFumi, 5
	/// reach Trigger_2, 6 Demo3.
	/// </summary>
	public	int	m_Etat;
	public	bool	m_GetFumi;

	public void	Awake	()
	{
		m_GetFumi	= false;

		_Demo1		= GameObject.Find("Demo1");
		_Demo2		= GameObject.Find("Demo2");
		_Demo3		= GameObject.Find("Demo3");
		_DemoFumi	= GameObject.Find("DemoGetFumi");
		
		_Trg1		= GameObject.Find("Trigger_1");
		_Trg2		= GameObject.Find("Trigger_2");
		_TrgFumi	= GameObject.Find("TriggerFumi");
		
		m_Etat	= 0;
	}
	public void	Start	()
	{
		_Demo1.GetComponent<Demo1>().enabled	= true;
		
		InGame.ActiveGO	(InGame.ContainerMeshliane, false);
		InGame.ActiveGO	(InGame.TrexMeshDem_1, false);
		InGame.ActiveGO	(InGame.TrexMeshDem_2, false);
		InGame.ActiveGO	(InGame.LandevikMeshDem, false);
		
		RenderSettings.fogDensity = 0.001f;
		InGame.Liane1_MeshDem.active = false;
		InGame.Liane2_MeshDem.active = false;
		InGame.Liane3_MeshDem.active = false;
	}
	public void	Update	()
	{
		// Enter clears the on-screen text in every step except 2, while Demo2 is running.
		if(m_Etat != 2 && Input.GetKeyDown(KeyCode.Return))
			InGame.CleanText	();
		
		switch(m_Etat)
		{
			case	0:
			{
				// Demo1 signals its end with Etat 1. The minimap and HUD objectives then point at
				// the object named TREX.
				if(_Demo1.GetComponent<Demo1>().Etat	== 1)
				{
					m_Etat	= 1;
					_Demo1.GetComponent<Demo1>().enabled	= false;
		
					GameObject.Find("Objectif").GetComponent<MiniMap>().cible	 	= GameObject.Find	("TREX");
					GameObject.Find("HUD").GetComponent<Minimap2>().objectif	= GameObject.Find	("TREX");
					
					InGame.ShowText	("Text_1");
				}
			}break;
			case	1:
			{
				// Base runs only in the free-play steps 1, 3 and 5, which fall between demos.
				Base	();

				if(_Trg1.GetComponent<Trigger_1>().Etat	== 1)
				{
					_Trg1.GetComponent<Trigger_1>().enabled 	= false;
					_Demo2.GetComponent<Demo2>().enabled		= true;
					m_Etat	= 2;
				}
			}break;
			case	2:
			{
				// Demo2 finishes when its Etat reaches 11. The objective then moves to
				// GlypheFumigene.
				if(_Demo2.GetComponent<Demo2>().Etat	== 11)
				{
					m_Etat	= 3;
					_Demo2.GetComponent<Demo2>().enabled	= false;
					
					GameObject.Find("Objectif").GetComponent<MiniMap>().cible		= GameObject.Find	("GlypheFumigene");
					GameObject.Find	("HUD").GetComponent<Minimap2>().objectif	= GameObject.Find	("GlypheFumigene");
				}
			}break;
			case	3:
			{
				Base	();

				if(_TrgFumi.GetComponent<TriggerFumi>().Etat == 1)
				{
					_TrgFumi.GetComponent<TriggerFumi>().enabled 	= false;
					_DemoFumi.GetComponent<DemoGetFumi>().enabled		= true;
					
					// The objective already points at Trigger_2 while the pickup demo plays, so it
					// is ready for step 5.
					GameObject.Find("Objectif").GetComponent<MiniMap>().cible	 	= _Trg2;
					GameObject.Find	("HUD").GetComponent<Minimap2>().objectif	= _Trg2;
					m_Etat	= 4;
				}
			}break;
			case	4:
			{
				if(_DemoFumi.GetComponent<DemoGetFumi>().Etat == 2)
				{
					m_GetFumi	= true;
					_DemoFumi.GetComponent<DemoGetFumi>().enabled	= false;
					m_Etat	= 5;
				}
			}break;
			case	5:
			{
				Base	();

				// Trigger_2 carries the same Trigger_1 component type as the first trigger and is
				// read the same way.
				if(_Trg2.GetComponent<Trigger_1>().Etat == 1)
				{
					_Trg2.GetComponent<Trigger_1>().enabled 	= false;
					_Demo3.GetComponent<Demo3>().enabled		= true;
					m_Etat	= 6;
				}
			}break;
			case	6:
			if(_Demo3.GetComponent<Demo3>().Etat == 6)
			{
				// Disabling this component stops its Update calls, so this branch runs once and
				// ScriptMainPhase_2 takes over.
				transform.GetComponent<Phase_1>().enabled				= false;
				GameObject.Find("Phase_2").GetComponent<ScriptMainPhase_2>().enabled	= true;
				
				_Demo3.GetComponent<Demo3>().enabled	= false;
				InGame.HelicoInGame.transform.rotation	= InGame.ContainerInGame.transform.rotation; 
			}break;
		}
	}
	
	public void	Base	()
	{
		// The helicopter follows Landevik only in step 1. In steps 3 and 5, only the two Cage2D
		// calls run.
		if(m_Etat < 3)
			InGame.HelicoFollow(InGame.LandevikInGame);
		
		InGame.Cage2D(InGame.CageInGame, InGame.TrexInGame);
		InGame.Cage2D(InGame.CageInGame, InGame.BBTrexInGame);
	}
}
