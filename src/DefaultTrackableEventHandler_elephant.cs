/// <summary>
/// The tracking handler of the elephant image target.
/// </summary>
public class DefaultTrackableEventHandler_elephant : DefaultTrackableEventHandler<DefaultTrackableEventHandler_elephant>
{
}
