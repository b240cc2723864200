/*
 * Pairs each scoring function id with its point value and hands the pairs, as int[2] rows, to the
 * list on the same GameObject for EventFuncRender. The panel is hidden when either list is null or
 * their lengths differ.
 */
using UnityEngine;
using System.Collections.Generic;

public class EventFuncPanel : MonoBehaviour
{
    #region 字段
    private SimpleVList m_pSimpleVList;
    #endregion

    #region 方法

    private void Awake()
    {
        m_pSimpleVList = transform.GetComponent<SimpleVList>();
    }

    public void SetFuncInfo(List<int> pFuncList, List<int> pPointList)
    {
        if (pFuncList != null && pPointList != null && pFuncList.Count == pPointList.Count)
        {
            gameObject.SetActive(true);
            List<object> pSimpleVList = new List<object>();
            for (int i = 0; i < pFuncList.Count; i++)
            {
                pSimpleVList.Add(new int[] { pFuncList[i], pPointList[i] });
            }
            // Two empty lists of equal length keep the panel visible but assign no rows.
            if (pSimpleVList.Count > 0)
            {
                m_pSimpleVList.dataProvider = pSimpleVList;
            }
        }
        else
        {
            gameObject.SetActive(false);
        }
    }
    #endregion
}
