using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Confirmation before an action that uses one item, built in code: a root "UseSingleItemView"
/// with "Text_Title", "Text_Item" (the item's name and how many the player owns), "OKBtn"
/// (closes, then runs the action) and "CancelBtn".
/// </summary>
public class UseSingleItemView : MonoBehaviour
{
    private Action m_pOnConfirm;

    public static void show(int nItemID, string strTitle, Action pOnConfirm)
    {
        UseSingleItemView pView = new GameObject("UseSingleItemView").AddComponent<UseSingleItemView>();
        pView.Init(nItemID, strTitle, pOnConfirm);
    }

    private void Init(int nItemID, string strTitle, Action pOnConfirm)
    {
        m_pOnConfirm = pOnConfirm;
        int nOwned = PackService.GetInstance.GetItemNum(nItemID);

        ViewBuildUtil.AddText(transform, "Text_Title", strTitle);
        ViewBuildUtil.AddText(transform, "Text_Item", ItemConfProxy.GetInstance.GetItemVOByID(nItemID).strName + " x " + nOwned);
        ViewBuildUtil.AddButton(transform, "OKBtn", LM.getText("com@confirmed"), OnOKBtnClick);
        ViewBuildUtil.AddButton(transform, "CancelBtn", LM.getText("com@cancelLabel"), OnCancelBtnClick);
    }

    public void OnOKBtnClick()
    {
        Destroy(gameObject);
        if (m_pOnConfirm != null)
        {
            m_pOnConfirm();
        }
    }

    public void OnCancelBtnClick()
    {
        Destroy(gameObject);
    }
}
