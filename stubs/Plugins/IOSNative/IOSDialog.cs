// Stand-in for the iOS Native plugin's native two-button dialog. Nothing is shown;
// records: Shown, every dialog created (title, message, yes, no), and Open, those not answered yet.
// The player's button press is Answer(result): it raises OnComplete once and closes the dialog.
using System;
using System.Collections.Generic;

public class IOSDialog
{
    public static readonly List<IOSDialog> Shown = new List<IOSDialog>();
    public static readonly List<IOSDialog> Open = new List<IOSDialog>();

    public string title;
    public string message;
    public string yes;
    public string no;

    public event Action<IOSDialogResult> OnComplete;

    public static IOSDialog Create(string title, string message, string yes, string no)
    {
        IOSDialog pDialog = new IOSDialog();
        pDialog.title = title;
        pDialog.message = message;
        pDialog.yes = yes;
        pDialog.no = no;
        Shown.Add(pDialog);
        Open.Add(pDialog);
        return pDialog;
    }

    public void Answer(IOSDialogResult result)
    {
        if (!Open.Remove(this))
        {
            return;
        }
        if (OnComplete != null)
        {
            OnComplete(result);
        }
    }
}
