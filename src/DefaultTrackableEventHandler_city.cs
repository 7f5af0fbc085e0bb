/// <summary>
/// The tracking handler of the city image target.
/// </summary>
public class DefaultTrackableEventHandler_city : DefaultTrackableEventHandler<DefaultTrackableEventHandler_city>
{
}
