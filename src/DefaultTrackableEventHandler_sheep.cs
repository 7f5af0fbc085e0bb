/// <summary>
/// The tracking handler of the sheep image target.
/// </summary>
public class DefaultTrackableEventHandler_sheep : DefaultTrackableEventHandler<DefaultTrackableEventHandler_sheep>
{
}
