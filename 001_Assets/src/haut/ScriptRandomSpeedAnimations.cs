/*
 * At start, gives every animation state on this object one shared random speed between 0.95 and
 * 1.05, so separate copies of the object play out of step.
 */
using System;
using UnityEngine;

[Serializable]
public class ScriptRandomSpeedAnimations : MonoBehaviour
{
    public float myRand;

    public void Start()
    {
        myRand = UnityEngine.Random.value * 0.1f;
        foreach (AnimationState state in GetComponent<Animation>())
        {
            state.speed = 0.95f + myRand;
        }
    }

    public void Update()
    {
    }
}
