using UnityScript.Lang;

// La corde de la liane : un trait de la tete de liane (cet objet) jusqu'a sa cible (le perso qui s'y tient, ou la liane).
[global::System.Serializable]
public class ropeliane : global::UnityEngine.MonoBehaviour
{
    public global::UnityEngine.Transform target;

    private global::UnityEngine.LineRenderer rope;

    public ropeliane()
    {
    }

    public virtual void Start()
    {
        this.rope = ((global::UnityEngine.LineRenderer)((global::UnityEngine.Component)this).GetComponent(typeof(global::UnityEngine.LineRenderer)));
        if (this.rope == null)
        {
            this.rope = ((global::UnityEngine.LineRenderer)((global::UnityEngine.Component)this).gameObject.AddComponent(typeof(global::UnityEngine.LineRenderer)));
        }
        this.rope.SetVertexCount(2);
    }

    public virtual void Update()
    {
        if (this.rope != null && this.target != null)
        {
            this.rope.SetPosition(0, ((global::UnityEngine.Component)this).transform.position);
            this.rope.SetPosition(1, this.target.position);
        }
    }

    public virtual void DestroyRope()
    {
        if (this.rope != null)
        {
            global::UnityEngine.Object.Destroy(this.rope);
        }
        this.rope = null;
        this.target = null;
    }

    public virtual void Main()
    {
    }
}
