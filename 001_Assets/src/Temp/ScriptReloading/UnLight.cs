using UnityScript.Lang;

[global::System.Serializable]
public class UnLight : global::UnityEngine.MonoBehaviour
{
    public UnLight()
    {
    }

    public virtual void Update()
    {
        ((global::UnityEngine.Component)this).gameObject.active = ((bool)((object)false));
    }

    public virtual void Main()
    {
    }
}
