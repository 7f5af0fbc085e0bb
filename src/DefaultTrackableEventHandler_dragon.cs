/// <summary>
/// The tracking handler of the dragon image target.
/// </summary>
public class DefaultTrackableEventHandler_dragon : DefaultTrackableEventHandler<DefaultTrackableEventHandler_dragon>
{
}
