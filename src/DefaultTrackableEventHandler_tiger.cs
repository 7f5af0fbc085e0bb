/// <summary>
/// The tracking handler of the tiger image target.
/// </summary>
public class DefaultTrackableEventHandler_tiger : DefaultTrackableEventHandler<DefaultTrackableEventHandler_tiger>
{
}
