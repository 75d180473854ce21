using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[global::System.Serializable]
public class UpdatePtero : global::UnityEngine.MonoBehaviour
{
    public bool Shooted;

    public global::UnityEngine.GameObject katy;

    public UpdatePtero()
    {
    }

    public virtual void Start()
    {
        this.katy = global::UnityEngine.GameObject.FindWithTag("" + ((object)"Player"));
    }

    public virtual void Update()
    {
        if (this.Shooted)
        {
            RuntimeServices.SetProperty(((global::UnityEngine.Component)this).GetComponent("ComeToMe"), "" + ((object)"nom"), ((object)"Landevik"));
            RuntimeServices.SetProperty(((global::UnityEngine.Component)this).GetComponent("ComeToMe"), "" + ((object)"enabled"), RuntimeServices.ToBool(((object)true)));
            RuntimeServices.SetProperty(((global::UnityEngine.Component)this).GetComponent("ComeToMe"), "" + ((object)"target"), ((object)(((global::UnityEngine.Component)this).transform.position - 2 * (((global::UnityEngine.GameObject)this.katy).transform.position - ((global::UnityEngine.Component)this).transform.position))));
            this.Shooted = ((bool)((object)false));
        }
        if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(((global::UnityEngine.GameObject)global::UnityEngine.GameObject.FindWithTag("" + ((object)"Player"))).GetComponent("CB_Tir"), "" + ((object)"CB_Cible")), ((object)((global::UnityEngine.Component)((global::UnityEngine.Transform)((global::UnityEngine.Component)this).transform)).gameObject)) && !this.Shooted)
        {
            this.Shooted = ((bool)((object)true));
        }
    }

    public virtual void Main()
    {
    }
}
