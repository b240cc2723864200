/*
 * Lists alliance ranking rows for an event and opens the full ranking view on request.
 * SetAwardData stores the event type and feeds the rows to the child list, and the button handler
 * reuses that stored type.
 */
using UnityEngine;
using System.Collections.Generic;
using data;

public class EventAllianceRankPanel : MonoBehaviour
{
    #region 字段
    // 活动类型
    private int m_nType;

    // 列表
    private SimpleVList m_pSimpleVList;
    #endregion

    #region 方法

    private void Awake()
    {
        m_pSimpleVList = transform.Find("List").GetComponent<SimpleVList>();
    }

	/// <summary>
    /// 设置奖励信息
    /// </summary>
    public void SetAwardData(int nType, List<AllianceEventRankInfo> pAllianceEventRankInfoList)
    {
        m_nType = nType;
        gameObject.SetActive(true);
        m_pSimpleVList.dataProvider = DataProviderUtil.getDataProvier(pAllianceEventRankInfoList);
    }

    /// <summary>
    /// 查看军团排行按钮点击事件
    /// </summary>
    public void OnShowRankBtnClick()
    {
        // Opens the view under the root of this hierarchy, using the type from the most recent
        // SetAwardData call.
        EventAllianceRankView.Create().InitView(m_nType, transform.root.gameObject);
    }

	#endregion
}
