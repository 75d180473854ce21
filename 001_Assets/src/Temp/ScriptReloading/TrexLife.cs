/*
 * Ends the game once the public life count vie, which Start sets to 3, drops to zero or below: it
 * flags JeuFini and loads the scMovie scene.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[global::System.Serializable]
public class TrexLife : MonoBehaviour
{
    public object vie;

    public object JeuFini;

    public TrexLife()
    {
    }

    public virtual void Start()
    {
        this.vie = 3;
        this.JeuFini = false;
    }

    public virtual void Update()
    {
        if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", this.vie, 0)))
        {
            this.JeuFini = true;
            Application.LoadLevel("scMovie");
        }
    }

    public virtual void Main()
    {
    }
}
