/*
 * Each frame, sets the second material to the blue neon texture, or to the red one once the static
 * bPinceEnded flag is set.
 */
using UnityEngine;

public class Neon_Script : MonoBehaviour {

	public Texture2D neon_bleu;
	public Texture2D neon_rouge;

	public static bool bPinceEnded;

	void Start () {
		renderer.materials[1].mainTexture = neon_bleu;
	}

	void Update () {
		if(bPinceEnded == false)
		{
			renderer.materials[1].mainTexture = neon_bleu;
		}
		else
		{
			renderer.materials[1].mainTexture = neon_rouge;
		}
	}
}
