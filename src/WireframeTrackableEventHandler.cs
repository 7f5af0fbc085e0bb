/*
 * Shows or hides a tracked object's subtree as its tracking state changes. Start registers this
 * handler with the TrackableBehaviour on the same GameObject, which then calls
 * OnTrackableStateChanged. DETECTED or TRACKED turns on every Renderer, Collider and
 * WireframeBehaviour below it, including those on inactive children. Any other status turns them
 * all off. Both methods are protected virtual, so a subclass can replace either reaction.
 */
using UnityEngine;
using Vuforia;


/// <summary>
/// A custom handler that implements the ITrackableEventHandler interface.
/// </summary>
public class WireframeTrackableEventHandler : MonoBehaviour, ITrackableEventHandler
{
    #region PRIVATE_MEMBER_VARIABLES
 
    /// <summary>
    /// Assigned in Start. Both tracking methods read it only for their log messages.
    /// </summary>
    private TrackableBehaviour mTrackableBehaviour;

    #endregion // PRIVATE_MEMBER_VARIABLES



    #region UNTIY_MONOBEHAVIOUR_METHODS
    
    void Start()
    {
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();
        // Unity's object test is false for a missing component, so without a TrackableBehaviour no
        // handler is registered.
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }
    }

    #endregion // UNTIY_MONOBEHAVIOUR_METHODS
 

    #region PUBLIC_METHODS

    /// <summary>
    /// Implementation of the ITrackableEventHandler function called when the
    /// tracking state changes.
    /// </summary>
    public void OnTrackableStateChanged(
                                    TrackableBehaviour.Status previousStatus,
                                    TrackableBehaviour.Status newStatus)
    {
        // Only these two statuses count as found. Any other value, even one repeated from
        // previousStatus, runs the disable pass again.
        if (newStatus == TrackableBehaviour.Status.DETECTED ||
            newStatus == TrackableBehaviour.Status.TRACKED)
        {
            OnTrackingFound();
        }
        else
        {
            OnTrackingLost();
        }
    }

    #endregion // PUBLIC_METHODS



    #region PRIVATE_METHODS

    protected virtual void OnTrackingFound()
    {
        // The true argument also collects components on inactive children, and the search includes
        // this GameObject itself.
        Renderer[] rendererComponents = GetComponentsInChildren<Renderer>(true);
        Collider[] colliderComponents = GetComponentsInChildren<Collider>(true);
        WireframeBehaviour[] wireframeBehaviours = GetComponentsInChildren<WireframeBehaviour>(true);

        // Enable rendering:
        foreach (Renderer component in rendererComponents)
        {
            component.enabled = true;
        }

        // Enable colliders:
        foreach (Collider component in colliderComponents)
        {
            component.enabled = true;
        }

        // Enable Wireframe:
        foreach (WireframeBehaviour component in wireframeBehaviours)
        {
            component.enabled = true;
        }

        Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " found");
    }


    /// <summary>
    /// Runs the same three searches as OnTrackingFound but sets enabled to false, so these are the
    /// components that OnTrackingFound turns back on.
    /// </summary>
    protected virtual void OnTrackingLost()
    {
        Renderer[] rendererComponents = GetComponentsInChildren<Renderer>(true);
        Collider[] colliderComponents = GetComponentsInChildren<Collider>(true);
        WireframeBehaviour[] wireframeBehaviours = GetComponentsInChildren<WireframeBehaviour>(true);

        // Disable rendering:
        foreach (Renderer component in rendererComponents)
        {
            component.enabled = false;
        }

        // Disable colliders:
        foreach (Collider component in colliderComponents)
        {
            component.enabled = false;
        }

        // Disable Wireframe:
        foreach (WireframeBehaviour component in wireframeBehaviours)
        {
            component.enabled = false;
        }

        Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " lost");
    }

    #endregion // PRIVATE_METHODS
}
