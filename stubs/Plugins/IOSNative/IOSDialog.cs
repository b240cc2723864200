// Stand-in for the iOS Native plugin's native two-button dialog. Nothing is shown;
// records: Shown, every dialog created (title, message, yes, no).
// The player's button press is Answer(result): it raises OnComplete once.
using System;
using System.Collections.Generic;

public class IOSDialog
{
    public static readonly List<IOSDialog> Shown = new List<IOSDialog>();

    public string title;
    public string message;
    public string yes;
    public string no;

    private bool m_bAnswered;

    public event Action<IOSDialogResult> OnComplete;

    public static IOSDialog Create(string title, string message, string yes, string no)
    {
        IOSDialog pDialog = new IOSDialog();
        pDialog.title = title;
        pDialog.message = message;
        pDialog.yes = yes;
        pDialog.no = no;
        Shown.Add(pDialog);
        return pDialog;
    }

    public void Answer(IOSDialogResult result)
    {
        if (m_bAnswered)
        {
            return;
        }
        m_bAnswered = true;
        if (OnComplete != null)
        {
            OnComplete(result);
        }
    }
}
