/*
 * When QCAR is enabled at Awake, destroys this object's MeshRenderer and MeshFilter so the mesh is
 * neither drawn nor kept; otherwise the object is left untouched.
 */
using UnityEngine;
using Vuforia;

public class TurnOffBehaviour : TurnOffAbstractBehaviour
{
    #region UNITY_MONOBEHAVIOUR_METHODS

    void Awake()
    {
        if (QCARRuntimeUtilities.IsQCAREnabled())
        {
            MeshRenderer meshRenderer = GetComponent<MeshRenderer>();
            Destroy(meshRenderer);
            MeshFilter meshFilter = GetComponent<MeshFilter>();
            Destroy(meshFilter);
        }
    }

    #endregion // UNITY_MONOBEHAVIOUR_METHODS
}
