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

        CreateText(transform, "Text_Title", strTitle);
        CreateText(transform, "Text_Item", ItemConfProxy.GetInstance.GetItemVOByID(nItemID).strName + " x " + nOwned);
        CreateButton("OKBtn", LM.getText("com@confirmed"), OnOKBtnClick);
        CreateButton("CancelBtn", LM.getText("com@cancelLabel"), OnCancelBtnClick);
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

    private Button CreateButton(string strName, string strLabel, UnityEngine.Events.UnityAction pOnClick)
    {
        GameObject pObject = new GameObject(strName);
        pObject.transform.SetParent(transform, false);
        Button pButton = pObject.AddComponent<Button>();
        pButton.onClick.AddListener(pOnClick);
        CreateText(pObject.transform, "Text", strLabel);
        return pButton;
    }

    private static Text CreateText(Transform pParent, string strName, string strText)
    {
        GameObject pObject = new GameObject(strName);
        pObject.transform.SetParent(pParent, false);
        Text pText = pObject.AddComponent<Text>();
        pText.text = strText;
        return pText;
    }
}
