using Boo.Lang.Runtime;
using UnityScript.Lang;

[global::System.Serializable]
public class helico : global::UnityEngine.MonoBehaviour
{
    public global::UnityEngine.Transform target;

    public bool on;

    public helico()
    {
        this.on = ((bool)true);
    }

    public virtual void Start()
    {
        this.target = ((global::UnityEngine.Transform)((global::UnityEngine.GameObject)global::UnityEngine.GameObject.FindWithTag("Player")).transform);
        this.on = ((bool)((object)true));
    }

    public virtual void Update()
    {
        if (RuntimeServices.ToBool(this.on))
        {
            global::UnityEngine.Transform child = null;
            System.Collections.IEnumerator children = UnityRuntimeServices.GetEnumerator(((global::UnityEngine.Transform)((global::UnityEngine.Component)this).transform));
            while (children.MoveNext())
            {
                child = ((global::UnityEngine.Transform)RuntimeServices.Coerce(children.Current, typeof(global::UnityEngine.Transform)));
                ((global::UnityEngine.Component)((global::UnityEngine.Transform)child)).gameObject.active = ((bool)((object)true));
                UnityRuntimeServices.Update(children, ((object)child));
                UnityRuntimeServices.Invoke(((global::UnityEngine.Component)((global::UnityEngine.Transform)child)).GetComponent("helicosp"), "" + ((object)"Start"), new System.Object[] {
                }, typeof(global::UnityEngine.MonoBehaviour));
                UnityRuntimeServices.Update(children, ((object)child));
                ((global::UnityEngine.Component)((global::UnityEngine.Transform)child)).transform.position = ((global::UnityEngine.Vector3)this.target.position);
                UnityRuntimeServices.Update(children, ((object)child));
            }
            this.on = ((bool)((object)false));
        }
        else
        {
            ((global::UnityEngine.GameObject)global::UnityEngine.GameObject.Find("HelicoSplines")).SetActiveRecursively(((bool)((object)false)));
            ((global::UnityEngine.Behaviour)this).enabled = ((bool)((object)false));
        }
    }

    public virtual void Main()
    {
    }
}
