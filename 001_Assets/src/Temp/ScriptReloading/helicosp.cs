/*
 * Moves a helicopter along a path object that another component animates. Normally it copies
 * HelicoPath's position and rotation and adds the player's x and z movement since Start. When
 * atterrissage is true, it instead drives the PrefabHelicoContainer object from AtterrissagePath,
 * enables that path's spline components and, on the first such frame only, starts a landing
 * camera.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[global::System.Serializable]
public class helicosp : MonoBehaviour
{
    public Transform target;

    public Transform spline;

    public Vector3 posOrigine;

    public GameObject helicoContainer;

    public bool atterrissage;

    public bool firstTime;

    /// <summary>
    /// This field is never assigned in this class, so it has to be set before atterrissage becomes
    /// true.
    /// </summary>
    public GameObject camAtterrissage;

    public helicosp()
    {
    }

    public virtual void Start()
    {
        this.helicoContainer = GameObject.Find("PrefabHelicoContainer");
        this.target = GameObject.FindWithTag("Player").transform;
        this.posOrigine = this.target.position;
        this.atterrissage = false;
        this.firstTime = true;
    }

    public virtual void Update()
    {
        if (this.atterrissage)
        {
            this.transform.position = new Vector3(0, 0, 0);
            this.spline = GameObject.Find("AtterrissagePath").transform;
            // firstTime limits the camera timer and activation to the first landing frame; the
            // timer is set 10 seconds ahead of that frame.
            if (this.firstTime)
            {
                RuntimeServices.SetProperty(this.camAtterrissage.GetComponent("ScriptCameraAtterrissage"), "timer", Time.time + 10);
                this.camAtterrissage.active = true;
                this.firstTime = false;
            }
            // Position is a struct copy, so each axis is written to a local and assigned back; the
            // net effect is that the container takes the path's full position.
            Vector3 posContainer = this.helicoContainer.transform.position;
            posContainer.y = this.spline.position.y;
            this.helicoContainer.transform.position = posContainer;
            posContainer = this.helicoContainer.transform.position;
            posContainer.x = this.spline.position.x;
            this.helicoContainer.transform.position = posContainer;
            posContainer = this.helicoContainer.transform.position;
            posContainer.z = this.spline.position.z;
            this.helicoContainer.transform.position = posContainer;
            RuntimeServices.SetProperty(GameObject.Find("AtterrissagePath").GetComponent("SplineInterpolator"), "enabled", true);
            RuntimeServices.SetProperty(GameObject.Find("AtterrissagePath").GetComponent("SplineController"), "enabled", true);
        }
        else
        {
            this.spline = GameObject.Find("HelicoPath").transform;
            Vector3 pos = this.transform.position;
            pos.y = this.spline.position.y;
            this.transform.position = pos;
            pos = this.transform.position;
            pos.x = this.spline.position.x;
            this.transform.position = pos;
            pos = this.transform.position;
            pos.z = this.spline.position.z;
            this.transform.position = pos;
            this.transform.rotation = this.spline.rotation;
            pos = this.transform.position;
            // Example: with posOrigine.x at 10, the player now at x 13 and the path at x 50, this
            // gives x 53; y follows the path alone.
            pos.x = this.transform.position.x + (this.target.position.x - this.posOrigine.x);
            this.transform.position = pos;
            pos = this.transform.position;
            pos.z = this.transform.position.z + (this.target.position.z - this.posOrigine.z);
            this.transform.position = pos;
        }
    }

    /// <summary>
    /// Returns the magnitude as an int by multiplying negative values by -1: -4 gives 4, and 5
    /// gives 5.
    /// </summary>
    public virtual int abs(object nb)
    {
        int result = 0;
        if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", nb, 0)))
        {
            result = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Multiply", nb, -1));
        }
        else
        {
            result = RuntimeServices.UnboxInt32(nb);
        }
        return result;
    }

    public virtual void Main()
    {
    }
}
