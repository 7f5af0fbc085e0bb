/// <summary>
/// The tracking handler of the caishenye image target.
/// </summary>
public class DefaultTrackableEventHandler_caishenye : DefaultTrackableEventHandler<DefaultTrackableEventHandler_caishenye>
{
}
