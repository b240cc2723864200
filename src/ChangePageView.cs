/*
 * Page moves from either button pass through goToPage, which keeps the page within 0 to max minus
 * 1 and calls onChange only on a real move; the property setters only redraw and never notify.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Pager: children "prevBtn" and "nextBtn" (Buttons) step the page and call onChange with the new
/// 0-based page; "pageTxt" shows "page/max" counted from 1. Children the object lacks are made
/// here. Setting currentPage or maxPage only updates the display.
/// </summary>
public class ChangePageView : MonoBehaviour
{
    private int m_nCurrentPage;
    private int m_nMaxPage;
    private Button m_pPrevButton;
    private Button m_pNextButton;
    private Text m_pPageText;

    public Action<int> onChange;

    public int currentPage
    {
        get { return m_nCurrentPage; }
        set
        {
            m_nCurrentPage = value;
            RefreshView();
        }
    }

    public int maxPage
    {
        set
        {
            m_nMaxPage = value;
            RefreshView();
        }
    }

    private void Awake()
    {
        Build();
    }

    /// <summary>
    /// The page text doubles as the "built" flag, so RefreshView can call this safely even when a
    /// setter runs before Awake, and later calls return at once.
    /// </summary>
    private void Build()
    {
        if (m_pPageText != null)
        {
            return;
        }
        m_pPrevButton = GetOrAddChild<Button>("prevBtn");
        m_pNextButton = GetOrAddChild<Button>("nextBtn");
        m_pPageText = GetOrAddChild<Text>("pageTxt");
        m_pPrevButton.onClick.AddListener(prevPage);
        m_pNextButton.onClick.AddListener(nextPage);
    }

    private T GetOrAddChild<T>(string strName) where T : Component
    {
        GameObject pChild = ViewBuildUtil.GetOrAddChild(transform, strName);
        T pComponent = pChild.GetComponent<T>();
        return pComponent != null ? pComponent : pChild.AddComponent<T>();
    }

    public void prevPage()
    {
        goToPage(m_nCurrentPage - 1);
    }

    public void nextPage()
    {
        goToPage(m_nCurrentPage + 1);
    }

    private void goToPage(int nPage)
    {
        // For example, with max 3 and current 2, nextPage asks for page 3, which is rejected, so
        // onChange never sees an out-of-range page. With max 0, every move is rejected.
        if (nPage < 0 || nPage >= m_nMaxPage || nPage == m_nCurrentPage)
        {
            return;
        }
        currentPage = nPage;
        if (onChange != null)
        {
            onChange(nPage);
        }
    }

    private void RefreshView()
    {
        Build();
        // With max 0 the text reads "0/0" rather than "1/0"; with current 1 and max 4 it reads
        // "2/4".
        m_pPageText.text = (m_nMaxPage > 0 ? m_nCurrentPage + 1 : 0) + "/" + m_nMaxPage;
        m_pPrevButton.interactable = m_nCurrentPage > 0;
        m_pNextButton.interactable = m_nCurrentPage < m_nMaxPage - 1;
    }
}
