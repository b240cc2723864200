using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tab bar: each child holding a Button is one tab, in child order. Clicking a tab selects it;
/// the selected tab's button is off, the others on. onTabChangeEvent gets the new index whenever
/// the selection changes, and once for the starting tab in the first frame after Start, so views
/// that subscribe in their own Start load the first page.
/// </summary>
public class SimpleTab : MonoBehaviour
{
    private int m_nSelectedIndex;
    private List<Button> m_pTabList;
    private bool m_bNeedFirstEvent = true;

    public event Action<int> onTabChangeEvent;

    public int selectedIndex
    {
        get { return m_nSelectedIndex; }
        set
        {
            if (value == m_nSelectedIndex)
            {
                return;
            }
            m_nSelectedIndex = value;
            RefreshView();
            m_bNeedFirstEvent = false;
            if (onTabChangeEvent != null)
            {
                onTabChangeEvent(m_nSelectedIndex);
            }
        }
    }

    private void Start()
    {
        CollectTabs();
        RefreshView();
    }

    private void Update()
    {
        if (m_bNeedFirstEvent)
        {
            m_bNeedFirstEvent = false;
            if (onTabChangeEvent != null)
            {
                onTabChangeEvent(m_nSelectedIndex);
            }
        }
    }

    private void CollectTabs()
    {
        if (m_pTabList != null)
        {
            return;
        }
        m_pTabList = new List<Button>();
        for (int i = 0; i < transform.childCount; i++)
        {
            Button pButton = transform.GetChild(i).GetComponent<Button>();
            if (pButton != null)
            {
                int nIndex = m_pTabList.Count;
                pButton.onClick.AddListener(() => { selectedIndex = nIndex; });
                m_pTabList.Add(pButton);
            }
        }
    }

    private void RefreshView()
    {
        CollectTabs();
        for (int i = 0; i < m_pTabList.Count; i++)
        {
            m_pTabList[i].interactable = i != m_nSelectedIndex;
        }
    }
}
