// Stand-in for the iOS Native plugin's native two-button dialog. Nothing is shown, nor answered;
// records: Shown, every dialog created (title, message, yes, no).
using System;
using System.Collections.Generic;

public class IOSDialog
{
    public static readonly List<IOSDialog> Shown = new List<IOSDialog>();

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
        return pDialog;
    }
}
