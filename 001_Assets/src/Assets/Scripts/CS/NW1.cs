/*
 * Component whose per-frame update does nothing.
 */
using System;

[Serializable]
public class g : UnityEngine.MonoBehaviour
{
    public void Update()
    {

    }
}
