using Boo.Lang.Runtime;
using UnityScript.Lang;

[global::System.Serializable]
public class TrexLife : global::UnityEngine.MonoBehaviour
{
    public object vie;

    public object JeuFini;

    public TrexLife()
    {
    }

    public virtual void Start()
    {
        this.vie = ((object)3);
        this.JeuFini = ((object)((bool)false));
    }

    public virtual void Update()
    {
        if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", this.vie, ((object)0))))
        {
            this.JeuFini = ((object)((bool)true));
            global::UnityEngine.Application.LoadLevel("" + ((object)"scMovie"));
        }
    }

    public virtual void Main()
    {
    }
}
