/// <summary>
/// Event object passed to listeners by both dispatchers (TInstanceWithEventDispatcher and
/// EventDispatcher): the event name, its payload, and for replies the request id they answer.
/// </summary>
public class TEvent
{
    /// <summary>
    /// Event name, one of the string constants of the dispatching class.
    /// </summary>
    public string name;

    /// <summary>
    /// Payload; listeners cast it to the type the event carries.
    /// </summary>
    public object data;

    /// <summary>
    /// Request id (SocketWrapper.SendData) of the request this event answers, 0 when none.
    /// </summary>
    public uint transDex;

    public TEvent()
    {
    }

    public TEvent(string strName, object pData = null, uint uTransDex = 0)
    {
        name = strName;
        data = pData;
        transDex = uTransDex;
    }
}
