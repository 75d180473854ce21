/*
 * Once the Player-tagged object comes close on both x and z, this turns SmoothLookAt toward it,
 * disables its Player_Controller, plays Croque and stops CagePromenade. It then clears on, so the
 * sequence runs once until on is set again.
 */
using System;
using UnityEngine;

[Serializable]
public class ScriptMereAgressive : MonoBehaviour
{
    public Transform target = default(Transform);
    public bool on;
    public float t;
    public bool dist;

    public ScriptMereAgressive()
    {
        on = true;
    }

    public void Start()
    {
        target = GameObject.FindWithTag("Player").transform;
    }

    public void Update()
    {
        if (on)
        {
            // The test is a square box on x and z, not a distance, and y is ignored.
            if (abs(transform.position.x - target.transform.position.x) < 11)
            {
                if (abs(transform.position.z - target.transform.position.z) < 11)
                {
                    (transform.GetComponent("SmoothLookAt") as dynamic).on = true;
                    (transform.GetComponent("SmoothLookAt") as dynamic).target = target;
                    (GameObject.FindWithTag("Player").transform.GetComponent("Player_Controller") as dynamic).enabled = false;
                    (transform.GetComponent<Animation>() as dynamic).Play("Croque");
                    (transform.GetComponent("CagePromenade") as dynamic).enabled = false;
                    on = false;
                }
            }
        }
    }

    public void LateUpdate()
    {
    }

    /// <summary>
    /// Convert.ToInt32 on a float rounds to the nearest integer, ties to even. So 10.6 becomes 11
    /// and fails the &lt; 11 test, while 10.4 passes.
    /// </summary>
    public int abs(dynamic nb)
    {
        int n = 0;
        if (nb < 0)
            n = Convert.ToInt32(nb * -1);
        else
            n = Convert.ToInt32(nb);
        return n;
    }
}
