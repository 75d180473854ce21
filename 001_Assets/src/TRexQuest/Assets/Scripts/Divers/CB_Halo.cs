/*
 * Gives this object's material the FX/Flare shader while CB_ModeVision.CB_ModeJumelleActive is
 * true, and puts back the shader it had at Start while that flag is false.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class CB_Halo : MonoBehaviour
{
	private GameObject CB_Player;

	private Shader CB_ShaderInitial;

	private Shader CB_Shader;

	public virtual void Start()
	{
		CB_Player = GameObject.FindWithTag("Player");
		CB_ShaderInitial = renderer.material.shader;
		CB_Shader = Shader.Find("FX/Flare");
	}

	public virtual void Update()
	{
		if ( CB_ModeVision.CB_ModeJumelleActive && renderer.material.shader != CB_Shader ) {
			renderer.material.shader = CB_Shader;
		}
		else {
			if ( !(CB_ModeVision.CB_ModeJumelleActive) ) {
				renderer.material.shader = CB_ShaderInitial;
			}
		}
	}

	public virtual void Main()
	{
	}
}
