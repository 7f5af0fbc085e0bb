/*
 * When QCAR is enabled at Awake, destroys this object's MeshRenderer and any direct child named
 * Text.
 */
using UnityEngine;
using Vuforia;

public class TurnOffWordBehaviour : MonoBehaviour
{
    #region UNITY_MONOBEHAVIOUR_METHODS

    void Awake()
    {
        if (QCARRuntimeUtilities.IsQCAREnabled())
        {
            MeshRenderer meshRenderer = GetComponent<MeshRenderer>();
            Destroy(meshRenderer);
            Transform textTransform = transform.FindChild("Text");
            // FindChild returns null when there is no such child, and then only the renderer is
            // removed.
            if (textTransform != null)
            {
                Destroy(textTransform.gameObject);
            }
        }
    }

#endregion // UNITY_MONOBEHAVIOUR_METHODS
}
