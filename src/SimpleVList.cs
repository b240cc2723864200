using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// List view: one row per dataProvider item, made from getRenderPrefab(item) (renderPrefab unless
/// a subclass picks another) as a child of this object, with its ARender's renderOrder and data
/// set. With reuseRenders (the default) rows already made are given the new data and only the
/// missing or destroyed ones are made; without it every row is made again. Clicking a row's
/// Button selects the row (refreshSelectedRender) and calls its onClickRender().
/// </summary>
public class SimpleVList : MonoBehaviour
{
    /// <summary>
    /// Row prefab (set in the editor or by the code that builds the list).
    /// </summary>
    public GameObject renderPrefab;

    public bool reuseRenders = true;

    private List<object> m_pDataProvider;
    private List<GameObject> m_pRenderList = new List<GameObject>();
    private bool m_bIsInit;

    /// <summary>
    /// null until first set; setting builds the rows (null counts as empty).
    /// </summary>
    public List<object> dataProvider
    {
        get { return m_pDataProvider; }
        set
        {
            Init();
            m_pDataProvider = value;
            BuildRenders();
        }
    }

    private void Awake()
    {
        Init();
    }

    private void Init()
    {
        if (m_bIsInit)
        {
            return;
        }
        m_bIsInit = true;
        onInit();
    }

    /// <summary>
    /// Runs once before the first rows are made; subclasses set their options here.
    /// </summary>
    protected virtual void onInit()
    {
    }

    protected virtual GameObject getRenderPrefab(object pVO)
    {
        return renderPrefab;
    }

    private void BuildRenders()
    {
        int nCount = m_pDataProvider == null ? 0 : m_pDataProvider.Count;
        if (!reuseRenders)
        {
            RemoveRenders(0);
        }
        else
        {
            RemoveRenders(nCount);
        }
        for (int i = 0; i < nCount; i++)
        {
            if (i >= m_pRenderList.Count)
            {
                m_pRenderList.Add(CreateRender(m_pDataProvider[i]));
            }
            else if (m_pRenderList[i] == null)
            {
                // A row that destroyed itself (an empty rank group) is made again, before the next row.
                m_pRenderList[i] = CreateRender(m_pDataProvider[i]);
                if (i + 1 < m_pRenderList.Count && m_pRenderList[i + 1] != null)
                {
                    m_pRenderList[i].transform.SetSiblingIndex(m_pRenderList[i + 1].transform.GetSiblingIndex());
                }
            }
            SetRenderData(m_pRenderList[i], i, m_pDataProvider[i]);
        }
    }

    /// <summary>
    /// Destroys the rows from index nFrom on.
    /// </summary>
    private void RemoveRenders(int nFrom)
    {
        for (int i = m_pRenderList.Count - 1; i >= nFrom; i--)
        {
            if (m_pRenderList[i] != null)
            {
                Destroy(m_pRenderList[i]);
            }
            m_pRenderList.RemoveAt(i);
        }
    }

    private GameObject CreateRender(object pVO)
    {
        GameObject pRender = (GameObject)Instantiate(getRenderPrefab(pVO));
        pRender.transform.SetParent(transform, false);
        pRender.SetActive(true);
        Button pButton = pRender.GetComponent<Button>();
        if (pButton != null)
        {
            pButton.onClick.AddListener(() => OnClickRender(pRender));
        }
        return pRender;
    }

    private static void SetRenderData(GameObject pRender, int nIndex, object pVO)
    {
        ARender pARender = pRender.GetComponent<ARender>();
        if (pARender != null)
        {
            pARender.renderOrder = nIndex;
            pARender.data = pVO;
        }
    }

    private void OnClickRender(GameObject pRender)
    {
        refreshSelectedRender(pRender);
        ARender pARender = pRender.GetComponent<ARender>();
        if (pARender != null)
        {
            pARender.onClickRender();
        }
    }

    /// <summary>
    /// Adds one row for pVO: first in the list with bAddToFirst (newest-first lists), else last.
    /// </summary>
    public void addData(object pVO, bool bAddToFirst)
    {
        Init();
        if (m_pDataProvider == null)
        {
            m_pDataProvider = new List<object>();
        }
        GameObject pRender = CreateRender(pVO);
        if (bAddToFirst)
        {
            m_pDataProvider.Insert(0, pVO);
            m_pRenderList.Insert(0, pRender);
            pRender.transform.SetAsFirstSibling();
            for (int i = 1; i < m_pRenderList.Count; i++)
            {
                ARender pARender = m_pRenderList[i].GetComponent<ARender>();
                if (pARender != null)
                {
                    pARender.renderOrder = i;
                }
            }
            SetRenderData(pRender, 0, pVO);
        }
        else
        {
            m_pDataProvider.Add(pVO);
            m_pRenderList.Add(pRender);
            SetRenderData(pRender, m_pRenderList.Count - 1, pVO);
        }
    }

    public int getRenderNum()
    {
        return m_pRenderList.Count;
    }

    public GameObject getRender(int nIndex)
    {
        return m_pRenderList[nIndex];
    }

    /// <summary>
    /// Local position of row nIndex.
    /// </summary>
    public Vector3 getRenderPos(int nIndex)
    {
        return m_pRenderList[nIndex].transform.localPosition;
    }

    /// <summary>
    /// onSelect() on the row pRender, onDisSelect() on all others.
    /// </summary>
    public void refreshSelectedRender(GameObject pRender)
    {
        for (int i = 0; i < m_pRenderList.Count; i++)
        {
            ARender pARender = m_pRenderList[i].GetComponent<ARender>();
            if (pARender == null)
            {
                continue;
            }
            if (m_pRenderList[i] == pRender)
            {
                pARender.onSelect();
            }
            else
            {
                pARender.onDisSelect();
            }
        }
    }
}
