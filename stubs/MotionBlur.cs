// Small working replacement of an outside script the game used but does not hold (the camera image
// effect MotionBlur); not the original. It keeps how much the camera's image is blurred (blurAmount);
// nothing is drawn here (the renderer's part).
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(Camera))]
public class MotionBlur : MonoBehaviour
{
	public float blurAmount = 0.8f;
}
