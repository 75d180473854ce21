/*
 * Each frame, raycasts straight down from this object and keeps the distance and normal of the
 * ground hit. From frame 200 it spawns a copy of trace at the hit point every 50 frames, because
 * the counter is reset to 150. From frame 1400 it destroys one object named Trace(Clone) every 50
 * frames in the same way.
 */
using System;
using UnityEngine;

[Serializable]
public class ScriptWorkingTrace : MonoBehaviour
{
    public GameObject trace = default(GameObject);
    public int cmptTrace;
    public int cmptDeleteTrace;
    public float distanceToGround;
    public Vector3 normaleAuSol = default(Vector3);
    public Quaternion mq = default(Quaternion);
    public RaycastHit hit = default(RaycastHit);

    public ScriptWorkingTrace()
    {
        cmptTrace = 0;
        cmptDeleteTrace = 0;
    }

    public void Update()
    {
        cmptTrace++;
        cmptDeleteTrace++;
        if (Physics.Raycast(new Vector3(transform.position.x, transform.position.y, transform.position.z), -Vector3.up, out hit))
        {
            distanceToGround = hit.distance;
            normaleAuSol = hit.normal;
            Debug.Log(normaleAuSol);
        }
        if (cmptTrace >= 200)
        {
            cmptTrace = 150;
            GameObject clone;
            clone = (GameObject)Instantiate(trace);
            clone.transform.position = hit.point;
            // Looking at a point 10 units along the normal turns the clone's forward axis to match
            // the ground normal.
            clone.transform.LookAt(hit.point + hit.normal * 10);
        }
        if (cmptDeleteTrace >= 1400)
        {
            GameObject oldTrace;
            // GameObject.Find returns whichever active match it finds, not necessarily the oldest
            // clone.
            oldTrace = GameObject.Find("Trace(Clone)");
            cmptDeleteTrace = 1350;
            Destroy(oldTrace);
        }
    }
}
