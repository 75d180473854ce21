/*
 * Scrolls one material's texture offset: each LateUpdate adds uvAnimationRate times frame time to
 * a running offset and applies it to the chosen slot while the renderer is enabled.
 */
using UnityEngine;

public class ScrollingUVs : MonoBehaviour
{
    public int materialIndex = 0;
    public Vector2 uvAnimationRate = new Vector2( 1.0f, 1.0f );
    public string textureName = "_MainTex";
    
    Vector2 uvOffset = Vector2.zero;

    void LateUpdate() 
    {
        uvOffset += (uvAnimationRate * Time.deltaTime);
        if (renderer && renderer.enabled)
        {
            renderer.materials[ materialIndex ].SetTextureOffset( textureName, uvOffset );
        }
    }
}
