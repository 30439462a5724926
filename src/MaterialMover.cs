/*
 * Scrolls a material's texture by adding uvAnimationRate per second to its offset each LateUpdate.
 * At the default rate (1, 0), the offset reaches x 0.5 after half a second.
 */
using UnityEngine;

public class MaterialMover : MonoBehaviour
{
    public int materialIndex = 0; 

    public Vector2 uvAnimationRate = new Vector2(1.0f, 0.0f);
    public string textureName = "_MainTex";

    Vector2 uvOffset = Vector2.zero;

    void LateUpdate()
    {
        uvOffset += (uvAnimationRate * Time.deltaTime);
        if (GetComponent<Renderer>().materials != null)
        {
            // materialIndex must be less than the renderer's material count.
            GetComponent<Renderer>().materials[materialIndex].SetTextureOffset(textureName, uvOffset);
        }
    }
}
