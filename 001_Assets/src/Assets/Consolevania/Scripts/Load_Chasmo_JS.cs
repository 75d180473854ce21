/*
 * On any trigger entry, runs as a coroutine that downloads ./scgrp2.unity3d and, once the download
 * completes, loads it as web player content.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Load_Chasmo_JS : MonoBehaviour
{
	public Load_Chasmo_JS()
	{
	}

	public virtual IEnumerator OnTriggerEnter()
	{
		WWW download = new WWW("./scgrp2.unity3d");
		yield return download;
		download.LoadUnityWeb();
	}

	public void Main()
	{
	}
}
