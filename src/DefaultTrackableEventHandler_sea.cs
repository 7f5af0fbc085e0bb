/// <summary>
/// The tracking handler of the sea image target.
/// </summary>
public class DefaultTrackableEventHandler_sea : DefaultTrackableEventHandler<DefaultTrackableEventHandler_sea>
{
}
