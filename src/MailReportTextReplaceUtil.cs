/*
 * Builds the text for mail battle reports. Only the title is rewritten: its parameter becomes a
 * battle source ID, and the title is that source's name. The sender and message text are returned
 * unchanged.
 */
using UnityEngine;
using data;

/// <summary>
/// 邮件战报文本替换工具类
/// </summary>
public class MailReportTextReplaceUtil
{
    public static string ReplaceFrom(string strText, string strParamText)
    {
        return strText;
    }
    

    public static string ReplaceTitle(string strText, string strParamText)
    {
        // Removing "com@res" leaves the number: "com@res12" becomes 12. A remainder that is not a
        // number makes int.Parse throw.
        strParamText = strParamText.Replace("com@res", "");
        strText = BattleSourceConfProxy.instance.getBattleSourceVOByID(int.Parse(strParamText)).name;
        return strText;
    }

    public static string ReplaceMessage(string strText, string strParamText)
    {
        return strText;
    }
    
}
