using UnityEngine;

/// <summary>
/// The tracking handler of one image target: it shows and hides the models under it, and its
/// switch kaiguang, one for each class T, is true while the target is found.
/// </summary>
public class DefaultTrackableEventHandler<T> : WireframeTrackableEventHandler
{
    public static bool kaiguang;

    protected override void OnTrackingFound()
    {
        base.OnTrackingFound();
        kaiguang = true;
    }

    protected override void OnTrackingLost()
    {
        base.OnTrackingLost();
        kaiguang = false;
    }
}
