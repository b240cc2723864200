// Stand-in for the iOS Native plugin's social/mail manager. No mail is sent;
// records: SentMails, one entry per SendMail: { subject, body, recipients }.
using System.Collections.Generic;

public class IOSSocialManager : ISN_Singleton<IOSSocialManager>
{
    public static readonly List<string[]> SentMails = new List<string[]>();

    public void SendMail(string subject, string body, string recipients)
    {
        SentMails.Add(new string[] { subject, body, recipients });
    }
}
