/// <summary>
/// The tracking handler of the wings image target.
/// </summary>
public class DefaultTrackableEventHandler_wings : DefaultTrackableEventHandler<DefaultTrackableEventHandler_wings>
{
}
