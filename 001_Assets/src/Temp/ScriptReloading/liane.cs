/*
 * Lets the player ride a vine along a spline while A is held. OnTriggerStay starts the ride when
 * the player is inside the trigger with A down: it enables the spline interpolator, hides the vine
 * mesh, plays the player's "liane" animation and points the rope head at the player. During a
 * ride, each Update pins the player to this object. Before Tarzan's AnimPiegeTrex reports done,
 * releasing A ends the ride; after that, holding A on a stopped spline restarts it.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[global::System.Serializable]
public class liane : MonoBehaviour
{
    public bool IsOn;

    public object perso;

    private object Cam;

    /// <summary>
    /// Start reads these names to find the camera, the object whose Rename component is called on
    /// restart, and the rope head; each must name an object that is active at Start, or reading
    /// .transform on the null result fails.
    /// </summary>
    public string Nom_cam;

    public Vector3 origine;

    public Transform ag;

    public string Nom_liane;

    public Transform tete_liane;

    public string Nom_teteliane;

    public liane()
    {
        this.IsOn = false;
    }

    public virtual void Start()
    {
        this.perso = GameObject.FindWithTag("Player");
        this.Cam = GameObject.Find(this.Nom_cam);
        // The camera named by Nom_cam starts switched off.
        RuntimeServices.SetProperty(this.Cam, "active", false);
        // origine is where the vine is put back when the player lets go.
        this.origine = this.transform.position;
        this.ag = GameObject.Find(this.Nom_liane).transform;
        this.tete_liane = GameObject.Find(this.Nom_teteliane).transform;
    }

    public virtual void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player" && Input.GetKey(KeyCode.A))
        {
            RuntimeServices.SetProperty(this.transform.GetComponent("SplineInterpolator"), "enabled", true);
            this.IsOn = true;
            RuntimeServices.SetProperty(this.transform.GetComponent("MeshRenderer"), "enabled", false);
            UnityRuntimeServices.Invoke(RuntimeServices.Invoke(RuntimeServices.GetProperty(this.perso, "transform"), "GetComponent", new System.Object[] {
                "Animation"}), "Play", new System.Object[] {
                "liane"}, typeof(MonoBehaviour));
            RuntimeServices.SetProperty(this.tete_liane.GetComponent("ropeliane"), "target", RuntimeServices.GetProperty(this.perso, "transform"));
        }
    }

    public virtual void Update()
    {
        if (this.IsOn)
        {
            object persoTransform = RuntimeServices.GetProperty(this.perso, "transform");
            // The player's position is overwritten every frame so the player follows the
            // spline-driven object; the write-back call carries the change through to the player.
            RuntimeServices.SetProperty(persoTransform, "position", this.transform.position);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] {
                new UnityRuntimeServices.MemberValueTypeChange(this.perso, "transform", persoTransform)});
            // This is read before any branch, so the restart check uses this frame's stopped
            // state.
            object isStopped = RuntimeServices.GetProperty(this.transform.GetComponent("SplineInterpolator"), "IsStopped");
            if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(GameObject.Find("Tarzan").transform.GetComponent("AnimPiegeTrex"), "done"), false))
            {
                if (!Input.GetKey(KeyCode.A))
                {
                    UnityRuntimeServices.Invoke(this.transform.GetComponent("SplineController"), "FollowSpline", new System.Object[] {
                    }, typeof(MonoBehaviour));
                    RuntimeServices.SetProperty(this.transform.GetComponent("SplineInterpolator"), "IsStopped", false);
                    RuntimeServices.SetProperty(this.transform.GetComponent("SplineInterpolator"), "enabled", false);
                    RuntimeServices.SetProperty(this.transform.GetComponent("MeshRenderer"), "enabled", true);
                    // Ending the ride: the controller is told to follow the spline, the
                    // interpolator is stopped, the mesh reappears at origine and the rope head
                    // targets the vine again.
                    this.transform.position = this.origine;
                    RuntimeServices.SetProperty(this.tete_liane.GetComponent("ropeliane"), "target", this.transform);
                    this.IsOn = false;
                }
            }
            else if (RuntimeServices.ToBool(isStopped) && Input.GetKey(KeyCode.A))
            {
                UnityRuntimeServices.Invoke(this.ag.GetComponent("Rename"), "af", new System.Object[] {
                }, typeof(MonoBehaviour));
                UnityRuntimeServices.Invoke(this.transform.GetComponent("SplineInterpolator"), "Reset", new System.Object[] {
                }, typeof(MonoBehaviour));
                UnityRuntimeServices.Invoke(this.transform.GetComponent("SplineController"), "Start", new System.Object[] {
                }, typeof(MonoBehaviour));
                UnityRuntimeServices.Invoke(this.transform.GetComponent("SplineController"), "FollowSpline", new System.Object[] {
                }, typeof(MonoBehaviour));
                RuntimeServices.SetProperty(this.transform.GetComponent("SplineInterpolator"), "IsStopped", false);
                RuntimeServices.SetProperty(this.transform.GetComponent("SplineInterpolator"), "enabled", false);
                // The interpolator is toggled off and on after Reset and the controller's Start;
                // IsOn stays true, so the player remains attached.
                RuntimeServices.SetProperty(this.transform.GetComponent("SplineInterpolator"), "enabled", true);
                this.IsOn = true;
                RuntimeServices.SetProperty(this.transform.GetComponent("MeshRenderer"), "enabled", false);
            }
        }
    }

    public virtual void Main()
    {
    }
}
