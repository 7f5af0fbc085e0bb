/// <summary>
/// The tracking handler of the rhinoceros image target.
/// </summary>
public class DefaultTrackableEventHandler_rhinoceros : DefaultTrackableEventHandler<DefaultTrackableEventHandler_rhinoceros>
{
}
