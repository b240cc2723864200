using System;
using System.Collections.Generic;
using data;

/// <summary>
/// One mail of the mailbox, from the server's DBMail record. nIndex is its 1-based position in
/// MailSession's list. A mail with no sender (nUID_From 0) is a system mail: its title, sender
/// name and text come from the message config (pMessageVO, nMessageID) with pParamList filling
/// the #n# places; a "com@res&lt;id&gt;" parameter names the resource in a report title.
/// </summary>
public class MailVO
{
    public int nIndex;
    public int nInstID;
    public int nType;
    public int nUID_From;
    public int nMessageID;
    public uint uSendTime;
    public bool bIsReaded;
    public bool bIsSaved;
    public string strTitle = string.Empty;
    public string strFromName = string.Empty;
    public string strMessage = string.Empty;
    public string strDate = string.Empty;
    public List<string> pParamList = new List<string>();
    public List<MapMarkVO> pMapMarkVOList = new List<MapMarkVO>();

    public MailVO(DBMail pDBMail, int nMailIndex)
    {
        nIndex = nMailIndex;
        nInstID = pDBMail.inst_id;
        nType = pDBMail.type;
        nUID_From = pDBMail.uid_from;
        nMessageID = pDBMail.message_id;
        uSendTime = pDBMail.send_time;
        bIsReaded = pDBMail.read_flag != 0;
        bIsSaved = pDBMail.save_flag != 0;
        pParamList.AddRange(pDBMail.param);
        pDBMail.bookmark_list.ForEach(p => pMapMarkVOList.Add(new MapMarkVO(p)));
        strDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(uSendTime).ToLocalTime().ToString("yyyy-MM-dd HH:mm");

        if (nUID_From == 0 && MessageConfProxy.GetInstance.pDictionary.ContainsKey(nMessageID))
        {
            MessageVO pMessage = pMessageVO;
            strTitle = pMessage.strTitle;
            strFromName = pMessage.strFrom;
            strMessage = pMessage.strDesc;
            foreach (string strParam in pParamList)
            {
                if (strParam.StartsWith("com@res"))
                {
                    strTitle = MailReportTextReplaceUtil.ReplaceTitle(strTitle, strParam);
                }
            }
        }
        else
        {
            strTitle = pDBMail.title;
            strFromName = pDBMail.from_name;
            strMessage = pDBMail.content;
        }
    }

    /// <summary>
    /// Message config of a system mail (throws for an id missing from the config).
    /// </summary>
    public MessageVO pMessageVO
    {
        get { return MessageConfProxy.GetInstance.GetMessageVOByID(nMessageID); }
    }

    /// <summary>
    /// The sender's cached simple info (a request is made when missing), null for system mail.
    /// </summary>
    public UserSimpleInfo pUserSimpleInfo
    {
        get
        {
            if (nUID_From == 0)
                return null;
            return AllianceCreateAndJoinService.instance.getUserSimpleInfoByID(nUID_From);
        }
    }
}
