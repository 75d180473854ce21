/*
 * After a collision, waits 0.3 seconds, then shows the renderer and removes the rigidbody and
 * collider so the object stays put and visible. The on flag limits this to once per collision.
 */
using System;
using UnityEngine;

[Serializable]
public class ScriptTrace : MonoBehaviour
{
    public int on;
    public float t;

    public void Update()
    {
        if (on != 0 && Time.time > t)
        {
            renderer.enabled = true;
            Destroy(transform.rigidbody);
            Destroy(transform.collider);
            on = 0;
        }
    }

    public void OnCollisionEnter()
    {
        on = 1;
        t = Time.time + 0.3f;
    }

    public void Main()
    {
        on = 0;
    }
}
