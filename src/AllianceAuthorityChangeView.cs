using data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Rank change for one member, built in code: a root "AllianceAuthorityChangeView" with "Title"
/// and one button "LevelBtn_n" per rank n below the player's own (the member's present rank not
/// clickable), and a "CloseBtn". A click sends the change; the view closes when the member's
/// record comes back changed.
/// </summary>
public class AllianceAuthorityChangeView : MonoBehaviour
{
    private DBUnionUser m_pDBUnionUser;

    public static AllianceAuthorityChangeView Create()
    {
        GameObject pObject = new GameObject("AllianceAuthorityChangeView");
        return pObject.AddComponent<AllianceAuthorityChangeView>();
    }

    public void InitView(DBUnionUser pDBUnionUser)
    {
        m_pDBUnionUser = pDBUnionUser;

        UserSimpleInfo pInfo = AllianceCreateAndJoinService.instance.getUserSimpleInfoByID(pDBUnionUser.user_id);
        ViewBuildUtil.AddText(transform, "Title", pInfo != null ? pInfo.name : pDBUnionUser.user_id.ToString());

        DBUnionUser pMe = AllianceMemberService.GetInstance.GetMyAllianceUser();
        int nMyLevel = pMe == null ? 0 : pMe.user_level;
        for (int nLevel = nMyLevel - 1; nLevel >= 1; nLevel--)
        {
            int nTarget = nLevel;
            Button pButton = ViewBuildUtil.AddButton(transform, "LevelBtn_" + nLevel, LM.getText("AllianceAuthorityChangeView@Text_" + nLevel), () => OnLevelBtnClick(nTarget));
            pButton.GetComponent<Button>().interactable = nLevel != pDBUnionUser.user_level;
        }
        ViewBuildUtil.AddButton(transform, "CloseBtn", LM.getText("com@cancelLabel"), OnCloseBtnClick);

        AllianceCreateAndJoinService.instance.addEventListener(AllianceCreateAndJoinService.ON_ALLIANCE_MEMBER_CHANGE, OnMemberChange);
    }

    public void OnLevelBtnClick(int nLevel)
    {
        AllianceMemberService.GetInstance.ChengeAuthority(m_pDBUnionUser, nLevel);
    }

    private void OnMemberChange(TEvent e)
    {
        DBUnionUser pUser = e.data as DBUnionUser;
        if (pUser != null && pUser.user_id == m_pDBUnionUser.user_id)
        {
            Destroy(gameObject);
        }
    }

    public void OnCloseBtnClick()
    {
        Destroy(gameObject);
    }

    void OnDestroy()
    {
        if (AllianceCreateAndJoinService.hasIntance())
        {
            AllianceCreateAndJoinService.instance.removeEventListener(AllianceCreateAndJoinService.ON_ALLIANCE_MEMBER_CHANGE, OnMemberChange);
        }
    }
}
