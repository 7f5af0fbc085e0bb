/// <summary>
/// The tracking handler of the dolphin image target.
/// </summary>
public class DefaultTrackableEventHandler_dolphin : DefaultTrackableEventHandler<DefaultTrackableEventHandler_dolphin>
{
}
