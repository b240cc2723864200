using System.Collections.Generic;
using data;

/// <summary>
/// The mailbox as loaded from the server: the mails in order (1-based nIndex), how many are
/// loaded (nLoadCount) and how many the server holds (nEndIndex), and the mails the player has
/// ticked. Dispatches ON_SESSION_CHANGE when the list or a mail's state changes and
/// ON_SELECT_CHANGE when the selection changes. MailService fills it.
/// </summary>
public class MailSession : TInstanceWithEventDispatcher<MailSession>
{
    public const string ON_SESSION_CHANGE = "ON_SESSION_CHANGE";
    public const string ON_SELECT_CHANGE = "ON_SELECT_CHANGE";

    private List<MailVO> m_pMailList = new List<MailVO>();
    private List<MailVO> m_pSelectedList = new List<MailVO>();
    private int m_nEndIndex;

    public int nLoadCount
    {
        get { return m_pMailList.Count; }
    }

    /// <summary>
    /// Number of mails on the server; never below the loaded count.
    /// </summary>
    public int nEndIndex
    {
        get { return m_nEndIndex < m_pMailList.Count ? m_pMailList.Count : m_nEndIndex; }
    }

    /// <summary>
    /// 1-based; null outside the loaded range.
    /// </summary>
    public MailVO GetMailVOByIndex(int nIndex)
    {
        if (nIndex < 1 || nIndex > m_pMailList.Count)
            return null;
        return m_pMailList[nIndex - 1];
    }

    public MailVO GetMailVOByInstID(int nType, int nInstID)
    {
        return m_pMailList.Find(p => p.nType == nType && p.nInstID == nInstID);
    }

    /// <summary>
    /// Puts a page of server records at positions nBeginIndex.. (1-based), replacing what was
    /// loaded there.
    /// </summary>
    public void SetMailList(List<DBMail> pDBMailList, int nBeginIndex, int nTotal)
    {
        if (nBeginIndex <= 1)
        {
            m_pMailList.Clear();
            m_pSelectedList.Clear();
        }
        int nStart = nBeginIndex < 1 ? 0 : nBeginIndex - 1;
        if (nStart > m_pMailList.Count)
            nStart = m_pMailList.Count;
        if (m_pMailList.Count > nStart)
            m_pMailList.RemoveRange(nStart, m_pMailList.Count - nStart);
        for (int i = 0; i < pDBMailList.Count; i++)
        {
            m_pMailList.Add(new MailVO(pDBMailList[i], m_pMailList.Count + 1));
        }
        m_nEndIndex = nTotal;
        DispatchEvent(ON_SESSION_CHANGE);
    }

    /// <summary>
    /// Takes the deleted mails out and numbers the rest again.
    /// </summary>
    public void RemoveMails(int nType, List<int> pInstIDList)
    {
        int nRemoved = m_pMailList.RemoveAll(p => p.nType == nType && pInstIDList.IndexOf(p.nInstID) != -1);
        m_pSelectedList.RemoveAll(p => p.nType == nType && pInstIDList.IndexOf(p.nInstID) != -1);
        for (int i = 0; i < m_pMailList.Count; i++)
        {
            m_pMailList[i].nIndex = i + 1;
        }
        m_nEndIndex -= nRemoved;
        DispatchEvent(ON_SESSION_CHANGE);
    }

    public void SaveMailLocal(MailVO pMailVO)
    {
        pMailVO.bIsSaved = true;
        DispatchEvent(ON_SESSION_CHANGE);
    }

    public void ReadMailLocal(MailVO pMailVO)
    {
        if (pMailVO.bIsReaded)
            return;
        pMailVO.bIsReaded = true;
        DispatchEvent(ON_SESSION_CHANGE);
    }

    public bool IsSelected(MailVO pMailVO)
    {
        return m_pSelectedList.IndexOf(pMailVO) != -1;
    }

    /// <summary>
    /// Ticks the mail, or unticks it when already ticked.
    /// </summary>
    public void SelectMail(MailVO pMailVO)
    {
        if (!m_pSelectedList.Remove(pMailVO))
        {
            m_pSelectedList.Add(pMailVO);
        }
        DispatchEvent(ON_SELECT_CHANGE);
    }
}
