using data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Expel confirmation for one member, built in code: a root "AllianceBanishView" with "Title",
/// an "InputField" for the reason, "OKBtn" (sends the expel with the reason and closes) and
/// "CancelBtn".
/// </summary>
public class AllianceBanishView : MonoBehaviour
{
    private DBUnionUser m_pDBUnionUser;
    private InputField m_pInputField;

    public static AllianceBanishView Create()
    {
        GameObject pObject = new GameObject("AllianceBanishView");
        return pObject.AddComponent<AllianceBanishView>();
    }

    public void InitView(DBUnionUser pDBUnionUser)
    {
        m_pDBUnionUser = pDBUnionUser;

        UserSimpleInfo pInfo = AllianceCreateAndJoinService.instance.getUserSimpleInfoByID(pDBUnionUser.user_id);
        ViewBuildUtil.AddText(transform, "Title", pInfo != null ? pInfo.name : pDBUnionUser.user_id.ToString());

        GameObject pInput = new GameObject("InputField");
        pInput.transform.SetParent(transform, false);
        m_pInputField = pInput.AddComponent<InputField>();
        m_pInputField.text = string.Empty;

        ViewBuildUtil.AddButton(transform, "OKBtn", LM.getText("com@confirmed"), OnOKBtnClick);
        ViewBuildUtil.AddButton(transform, "CancelBtn", LM.getText("com@cancelLabel"), OnCancelBtnClick);
    }

    public void OnOKBtnClick()
    {
        AllianceMemberService.GetInstance.BanishMember(m_pDBUnionUser, m_pInputField.text);
        Destroy(gameObject);
    }

    public void OnCancelBtnClick()
    {
        Destroy(gameObject);
    }
}
