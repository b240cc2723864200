// Stand-in for the Android Native plugin's native pop-up proxy. Nothing is shown;
// records: Messages, one entry per showMessage: { title, message }.
using System.Collections.Generic;

public class AN_PoupsProxy
{
    public static readonly List<string[]> Messages = new List<string[]>();

    public static void showMessage(string title, string message)
    {
        Messages.Add(new string[] { title, message });
    }
}
