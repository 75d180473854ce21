using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[global::System.Serializable]
public class liane : global::UnityEngine.MonoBehaviour
{
    public bool IsOn;

    public object perso;

    private object Cam;

    public string Nom_cam;

    public global::UnityEngine.Vector3 origine;

    public global::UnityEngine.Transform ag;

    public string Nom_liane;

    public global::UnityEngine.Transform tete_liane;

    public string Nom_teteliane;

    public liane()
    {
        this.IsOn = ((bool)((object)false));
    }

    public virtual void Start()
    {
        this.perso = ((object)((object)((global::UnityEngine.GameObject)global::UnityEngine.GameObject.FindWithTag("" + ((object)"Player")))));
        this.Cam = ((object)((object)((global::UnityEngine.GameObject)global::UnityEngine.GameObject.Find(this.Nom_cam))));
        RuntimeServices.SetProperty(this.Cam, "" + ((object)"active"), RuntimeServices.ToBool(((object)((bool)((object)false)))));
        this.origine = ((global::UnityEngine.Vector3)((global::UnityEngine.Transform)((global::UnityEngine.Component)this).transform).position);
        this.ag = ((global::UnityEngine.Transform)((global::UnityEngine.GameObject)global::UnityEngine.GameObject.Find(this.Nom_liane)).transform);
        this.tete_liane = ((global::UnityEngine.Transform)((global::UnityEngine.GameObject)global::UnityEngine.GameObject.Find(this.Nom_teteliane)).transform);
    }

    public virtual void OnTriggerStay(global::UnityEngine.Collider other)
    {
        if (((global::UnityEngine.Component)other).gameObject.tag == "" + ((object)"Player") && global::UnityEngine.Input.GetKey(global::UnityEngine.KeyCode.A))
        {
            RuntimeServices.SetProperty(((global::UnityEngine.Component)((global::UnityEngine.Transform)((global::UnityEngine.Component)this).transform)).GetComponent("SplineInterpolator"), "" + ((object)"enabled"), RuntimeServices.ToBool(((object)true)));
            this.IsOn = ((bool)((object)true));
            RuntimeServices.SetProperty(((global::UnityEngine.Component)((global::UnityEngine.Transform)((global::UnityEngine.Component)this).transform)).GetComponent("MeshRenderer"), "" + ((object)"enabled"), RuntimeServices.ToBool(((object)false)));
            UnityRuntimeServices.Invoke(RuntimeServices.Invoke(RuntimeServices.GetProperty(this.perso, "" + ((object)"transform")), "" + ((object)"GetComponent"), new System.Object[] {
                ((object)"Animation")}), "" + ((object)"Play"), new System.Object[] {
                ((object)"liane")}, typeof(global::UnityEngine.MonoBehaviour));
            RuntimeServices.SetProperty(((global::UnityEngine.Component)((global::UnityEngine.Transform)this.tete_liane)).GetComponent("ropeliane"), "" + ((object)"target"), ((object)RuntimeServices.GetProperty(this.perso, "" + ((object)"transform"))));
        }
    }

    public virtual void Update()
    {
        if (RuntimeServices.ToBool(this.IsOn))
        {
            object persoTransform = RuntimeServices.GetProperty(this.perso, "" + ((object)"transform"));
            RuntimeServices.SetProperty(persoTransform, "" + ((object)"position"), ((object)((global::UnityEngine.Vector3)((global::UnityEngine.Component)this).transform.position)));
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] {
                new UnityRuntimeServices.MemberValueTypeChange(this.perso, "" + ((object)"transform"), persoTransform)});
            object isStopped = RuntimeServices.GetProperty(((global::UnityEngine.Component)((global::UnityEngine.Transform)((global::UnityEngine.Component)this).transform)).GetComponent("SplineInterpolator"), "" + ((object)"IsStopped"));
            if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(((global::UnityEngine.Component)((global::UnityEngine.Transform)((global::UnityEngine.GameObject)global::UnityEngine.GameObject.Find("Tarzan")).transform)).GetComponent("AnimPiegeTrex"), "" + ((object)"done")), ((object)false)))
            {
                if (!global::UnityEngine.Input.GetKey(global::UnityEngine.KeyCode.A))
                {
                    UnityRuntimeServices.Invoke(((global::UnityEngine.Component)((global::UnityEngine.Transform)((global::UnityEngine.Component)this).transform)).GetComponent("SplineController"), "" + ((object)"FollowSpline"), new System.Object[] {
                    }, typeof(global::UnityEngine.MonoBehaviour));
                    RuntimeServices.SetProperty(((global::UnityEngine.Component)((global::UnityEngine.Transform)((global::UnityEngine.Component)this).transform)).GetComponent("SplineInterpolator"), "" + ((object)"IsStopped"), RuntimeServices.ToBool(((object)((bool)((object)false)))));
                    RuntimeServices.SetProperty(((global::UnityEngine.Component)((global::UnityEngine.Transform)((global::UnityEngine.Component)this).transform)).GetComponent("SplineInterpolator"), "" + ((object)"enabled"), RuntimeServices.ToBool(((object)((bool)((object)false)))));
                    RuntimeServices.SetProperty(((global::UnityEngine.Component)((global::UnityEngine.Transform)((global::UnityEngine.Component)this).transform)).GetComponent("MeshRenderer"), "" + ((object)"enabled"), RuntimeServices.ToBool(((object)((bool)((object)true)))));
                    this.transform.position = ((global::UnityEngine.Vector3)this.origine);
                    RuntimeServices.SetProperty(((global::UnityEngine.Component)((global::UnityEngine.Transform)this.tete_liane)).GetComponent("ropeliane"), "" + ((object)"target"), ((object)((global::UnityEngine.Component)((global::UnityEngine.Component)this).transform).transform));
                    this.IsOn = ((bool)((object)false));
                }
            }
            else if (RuntimeServices.ToBool(isStopped) && global::UnityEngine.Input.GetKey(global::UnityEngine.KeyCode.A))
            {
                UnityRuntimeServices.Invoke(((global::UnityEngine.Transform)this.ag).GetComponent("Rename"), "" + ((object)"af"), new System.Object[] {
                }, typeof(global::UnityEngine.MonoBehaviour));
                UnityRuntimeServices.Invoke(((global::UnityEngine.Component)((global::UnityEngine.Transform)((global::UnityEngine.Component)this).transform)).GetComponent("SplineInterpolator"), "" + ((object)"Reset"), new System.Object[] {
                }, typeof(global::UnityEngine.MonoBehaviour));
                UnityRuntimeServices.Invoke(((global::UnityEngine.Component)((global::UnityEngine.Transform)((global::UnityEngine.Component)this).transform)).GetComponent("SplineController"), "" + ((object)"Start"), new System.Object[] {
                }, typeof(global::UnityEngine.MonoBehaviour));
                UnityRuntimeServices.Invoke(((global::UnityEngine.Component)((global::UnityEngine.Transform)((global::UnityEngine.Component)this).transform)).GetComponent("SplineController"), "" + ((object)"FollowSpline"), new System.Object[] {
                }, typeof(global::UnityEngine.MonoBehaviour));
                RuntimeServices.SetProperty(((global::UnityEngine.Component)((global::UnityEngine.Transform)((global::UnityEngine.Component)this).transform)).GetComponent("SplineInterpolator"), "" + ((object)"IsStopped"), RuntimeServices.ToBool(((object)((bool)((object)false)))));
                RuntimeServices.SetProperty(((global::UnityEngine.Component)((global::UnityEngine.Transform)((global::UnityEngine.Component)this).transform)).GetComponent("SplineInterpolator"), "" + ((object)"enabled"), RuntimeServices.ToBool(((object)((bool)((object)false)))));
                RuntimeServices.SetProperty(((global::UnityEngine.Component)((global::UnityEngine.Transform)((global::UnityEngine.Component)this).transform)).GetComponent("SplineInterpolator"), "" + ((object)"enabled"), RuntimeServices.ToBool(((object)((bool)((object)true)))));
                this.IsOn = ((bool)((object)true));
                RuntimeServices.SetProperty(((global::UnityEngine.Component)((global::UnityEngine.Transform)((global::UnityEngine.Component)this).transform)).GetComponent("MeshRenderer"), "" + ((object)"enabled"), RuntimeServices.ToBool(((object)((bool)((object)false)))));
            }
        }
    }

    public virtual void Main()
    {
    }
}
