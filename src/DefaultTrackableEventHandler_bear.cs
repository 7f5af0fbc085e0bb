/// <summary>
/// The tracking handler of the bear image target.
/// </summary>
public class DefaultTrackableEventHandler_bear : DefaultTrackableEventHandler<DefaultTrackableEventHandler_bear>
{
}
