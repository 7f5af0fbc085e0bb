/// <summary>
/// The tracking handler of the eyu image target.
/// </summary>
public class DefaultTrackableEventHandler_eyu : DefaultTrackableEventHandler<DefaultTrackableEventHandler_eyu>
{
}
