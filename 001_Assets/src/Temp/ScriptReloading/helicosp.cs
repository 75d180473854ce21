using Boo.Lang.Runtime;
using UnityScript.Lang;

[global::System.Serializable]
public class helicosp : global::UnityEngine.MonoBehaviour
{
    public global::UnityEngine.Transform target;

    public global::UnityEngine.Transform spline;

    public global::UnityEngine.Vector3 posOrigine;

    public global::UnityEngine.GameObject helicoContainer;

    public bool atterrissage;

    public bool firstTime;

    public global::UnityEngine.GameObject camAtterrissage;

    public helicosp()
    {
    }

    public virtual void Start()
    {
        this.helicoContainer = ((global::UnityEngine.GameObject)global::UnityEngine.GameObject.Find("PrefabHelicoContainer"));
        this.target = ((global::UnityEngine.Transform)((global::UnityEngine.GameObject)global::UnityEngine.GameObject.FindWithTag("Player")).transform);
        this.posOrigine = ((global::UnityEngine.Vector3)this.target.position);
        this.atterrissage = ((bool)((object)false));
        this.firstTime = ((bool)((object)true));
    }

    public virtual void Update()
    {
        if (RuntimeServices.ToBool(this.atterrissage))
        {
            ((global::UnityEngine.Component)this).transform.position = ((global::UnityEngine.Vector3)new global::UnityEngine.Vector3(((float)0), ((float)0), ((float)0)));
            this.spline = ((global::UnityEngine.Transform)((global::UnityEngine.GameObject)global::UnityEngine.GameObject.Find("AtterrissagePath")).transform);
            if (RuntimeServices.ToBool(this.firstTime))
            {
                RuntimeServices.SetProperty(((global::UnityEngine.GameObject)this.camAtterrissage).GetComponent("ScriptCameraAtterrissage"), "" + ((object)"timer"), ((object)(global::UnityEngine.Time.time + 10)));
                ((global::UnityEngine.GameObject)this.camAtterrissage).active = ((bool)((object)true));
                this.firstTime = ((bool)((object)false));
            }
            global::UnityEngine.Vector3 vector = ((global::UnityEngine.Vector3)((global::UnityEngine.GameObject)this.helicoContainer).transform.position);
            vector.y = ((float)((global::UnityEngine.Transform)this.spline).position.y);
            ((global::UnityEngine.GameObject)this.helicoContainer).transform.position = vector;
            global::UnityEngine.Vector3 vector2 = ((global::UnityEngine.Vector3)((global::UnityEngine.GameObject)this.helicoContainer).transform.position);
            vector2.x = ((float)((global::UnityEngine.Transform)this.spline).position.x);
            ((global::UnityEngine.GameObject)this.helicoContainer).transform.position = vector2;
            global::UnityEngine.Vector3 vector3 = ((global::UnityEngine.Vector3)((global::UnityEngine.GameObject)this.helicoContainer).transform.position);
            vector3.z = ((float)((global::UnityEngine.Transform)this.spline).position.z);
            ((global::UnityEngine.GameObject)this.helicoContainer).transform.position = vector3;
            RuntimeServices.SetProperty(((global::UnityEngine.GameObject)global::UnityEngine.GameObject.Find("AtterrissagePath")).GetComponent("SplineInterpolator"), "" + ((object)"enabled"), RuntimeServices.ToBool(((object)true)));
            RuntimeServices.SetProperty(((global::UnityEngine.GameObject)global::UnityEngine.GameObject.Find("AtterrissagePath")).GetComponent("SplineController"), "" + ((object)"enabled"), RuntimeServices.ToBool(((object)true)));
        }
        else
        {
            this.spline = ((global::UnityEngine.Transform)((global::UnityEngine.GameObject)global::UnityEngine.GameObject.Find("HelicoPath")).transform);
            global::UnityEngine.Vector3 vector4 = ((global::UnityEngine.Vector3)((global::UnityEngine.Component)this).transform.position);
            vector4.y = ((float)((global::UnityEngine.Transform)this.spline).position.y);
            ((global::UnityEngine.Component)this).transform.position = vector4;
            global::UnityEngine.Vector3 vector5 = ((global::UnityEngine.Vector3)((global::UnityEngine.Component)this).transform.position);
            vector5.x = ((float)((global::UnityEngine.Transform)this.spline).position.x);
            ((global::UnityEngine.Component)this).transform.position = vector5;
            global::UnityEngine.Vector3 vector6 = ((global::UnityEngine.Vector3)((global::UnityEngine.Component)this).transform.position);
            vector6.z = ((float)((global::UnityEngine.Transform)this.spline).position.z);
            ((global::UnityEngine.Component)this).transform.position = vector6;
            ((global::UnityEngine.Component)this).transform.rotation = ((global::UnityEngine.Transform)this.spline).rotation;
            global::UnityEngine.Vector3 vector7 = ((global::UnityEngine.Vector3)((global::UnityEngine.Component)this).transform.position);
            vector7.x = ((float)(((global::UnityEngine.Component)this).transform.position.x + (this.target.position.x - this.posOrigine.x)));
            ((global::UnityEngine.Component)this).transform.position = vector7;
            global::UnityEngine.Vector3 vector8 = ((global::UnityEngine.Vector3)((global::UnityEngine.Component)this).transform.position);
            vector8.z = ((float)(((global::UnityEngine.Component)this).transform.position.z + (this.target.position.z - this.posOrigine.z)));
            ((global::UnityEngine.Component)this).transform.position = vector8;
        }
    }

    public virtual int abs(object nb)
    {
        int result = 0;
        if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", nb, ((object)0))))
        {
            result = ((int)RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Multiply", nb, ((object)(((int)-1))))));
        }
        else
        {
            result = ((int)RuntimeServices.UnboxInt32(nb));
        }
        return ((int)result);
    }

    public virtual void Main()
    {
    }
}
