// Stand-in for the iOS Native plugin's native alert with one button. Nothing is shown;
// records: Shown, every alert created (title, message, ok).
using System.Collections.Generic;

public class IOSMessage
{
    public static readonly List<IOSMessage> Shown = new List<IOSMessage>();

    public string title;
    public string message;
    public string ok;

    public static IOSMessage Create(string title, string message)
    {
        return Create(title, message, "Ok");
    }

    public static IOSMessage Create(string title, string message, string ok)
    {
        IOSMessage pMessage = new IOSMessage();
        pMessage.title = title;
        pMessage.message = message;
        pMessage.ok = ok;
        Shown.Add(pMessage);
        return pMessage;
    }
}
