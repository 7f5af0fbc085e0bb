/*
 * Concrete QCARBehaviour. It requires a Camera and gives the base class an AndroidUnityPlayer when
 * constructed.
 */
using UnityEngine;
using Vuforia;

[RequireComponent(typeof(Camera))]
public class QCARBehaviour : QCARAbstractBehaviour
{
    #region MONOBEHAVIOUR_METHODS

    QCARBehaviour()
    {
        mAndroidUnityPlayer = new AndroidUnityPlayer();
    }

#endregion // MONOBEHAVIOUR_METHODS
}
