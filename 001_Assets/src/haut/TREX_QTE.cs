/*
 * Empty component: its constructor and Update do nothing, so attaching it has no effect.
 */
using System;
using UnityEngine;

[Serializable]
public class TREX_QTE : MonoBehaviour
{
    public TREX_QTE()
    {
    }

    public void Update()
    {
    }
}
