using UnityEngine;
using UnityScript.Lang;

// La corde de la liane : un trait de la tete de liane (cet objet) jusqu'a sa cible (le perso qui s'y tient, ou la liane).
[global::System.Serializable]
public class ropeliane : MonoBehaviour
{
    public Transform target;

    private LineRenderer rope;

    public ropeliane()
    {
    }

    public virtual void Start()
    {
        this.rope = (LineRenderer)this.GetComponent(typeof(LineRenderer));
        if (this.rope == null)
        {
            // The rope cannot be drawn without a LineRenderer, so one is added when the object has
            // none.
            this.rope = (LineRenderer)this.gameObject.AddComponent(typeof(LineRenderer));
        }
        // Two points only: this object's position and the target's, both set again every frame in
        // Update.
        this.rope.SetVertexCount(2);
    }

    public virtual void Update()
    {
        if (this.rope != null && this.target != null)
        {
            this.rope.SetPosition(0, this.transform.position);
            this.rope.SetPosition(1, this.target.position);
        }
    }

    public virtual void DestroyRope()
    {
        if (this.rope != null)
        {
            // Only the renderer component goes, not the game object; with both fields null, Update
            // draws nothing afterwards.
            Object.Destroy(this.rope);
        }
        this.rope = null;
        this.target = null;
    }

    public virtual void Main()
    {
    }
}
