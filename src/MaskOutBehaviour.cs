using UnityEngine;
using Vuforia;

public class MaskOutBehaviour : MaskOutAbstractBehaviour
{
    void Start()
    {
        // If the AR camera is not used, the Mask Out material
        // should not be applied to the mesh
        if (QCARRuntimeUtilities.IsQCAREnabled())
        {
            int nMaterial = renderer.materials.Length;
            if (nMaterial == 1)
            {
                renderer.sharedMaterial = maskMaterial;
            }
            else
            {
                // Every slot gets the mask, so a mesh with 3 materials gets 3 mask entries.
                Material[] materials = new Material[nMaterial];
                for (int i = 0; i < nMaterial; ++i)
                {
                    materials[i] = maskMaterial;
                }
                // Assign the whole array back; the getter returns a copy.
                renderer.sharedMaterials = materials;
            }
        }
    }
}
