using System.Collections.Generic;
using data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// List of alliances (UnionSimpleInfo) for the application and invitation tabs, rows built in
/// code: one child "Render_i" per alliance with "Text_Name" (nick), "Text_Member" (member count)
/// and a "Button": withdraw the application (cancelApply) or accept the invitation
/// (WaitForJoin). Set type before dataProvider.
/// </summary>
public class SimpleVListForAlliance : MonoBehaviour
{
    private List<object> m_pDataProvider;

    public AllianceHandleType type { get; set; }

    public List<object> dataProvider
    {
        get { return m_pDataProvider; }
        set
        {
            m_pDataProvider = value;
            Rebuild();
        }
    }

    private void Rebuild()
    {
        for (int i = transform.childCount - 1; i >= 0; i--)
        {
            Transform pChild = transform.GetChild(i);
            if (pChild.name.StartsWith("Render_"))
            {
                pChild.SetParent(null);
                Destroy(pChild.gameObject);
            }
        }
        if (m_pDataProvider == null)
            return;

        for (int i = 0; i < m_pDataProvider.Count; i++)
        {
            UnionSimpleInfo pInfo = m_pDataProvider[i] as UnionSimpleInfo;
            if (pInfo == null)
                continue;

            GameObject pRow = new GameObject("Render_" + i);
            pRow.transform.SetParent(transform, false);
            ViewBuildUtil.AddText(pRow.transform, "Text_Name", pInfo.union_nick);
            ViewBuildUtil.AddText(pRow.transform, "Text_Member", pInfo.union_member_num.ToString());

            int nUnionID = pInfo.union_id;
            AllianceHandleType eType = type;
            ViewBuildUtil.AddButton(pRow.transform, "Button", LM.getText(eType == AllianceHandleType.cancelApply ? "com@cancelLabel" : "com@confirmed"), () => OnRowBtnClick(eType, nUnionID));
        }
    }

    private void OnRowBtnClick(AllianceHandleType eType, int nUnionID)
    {
        if (eType == AllianceHandleType.cancelApply)
            AllianceCreateAndJoinService.instance.reqCancelJoin(nUnionID);
        else
            AllianceCreateAndJoinService.instance.reqAgreeInvite(nUnionID);
    }
}
