/*
 * Row for one alliance member within a level section. It shows the level icon, the name and a
 * formatted score, plus an action button on every row except the local player's. The button opens
 * the select pop-up for that member. On a member-change event for this row, it removes itself if
 * the member has left the list, or passes a level change to AllianceMemberService, which shows a
 * hint and makes the member list rebuild.
 */
using UnityEngine;
using UnityEngine.UI;
using ArabicSupport;
using data;

public class AllianceMemberViewSubRender : ARender
{
    #region UI Script

    private Button m_pButton;
    private Image m_pIcon;
    private Text m_pName;
    private Text m_pPoint;

    #endregion

    void Awake()
    {
        m_pButton = transform.Find("Button").GetComponent<Button>();
        m_pIcon = transform.Find("Image_Icon").GetComponent<Image>();
        m_pName = transform.Find("Text_Name").GetComponent<Text>();
        m_pPoint = transform.Find("Text_Num").GetComponent<Text>();
        
        AllianceCreateAndJoinService.instance.addEventListener(AllianceCreateAndJoinService.ON_ALLIANCE_MEMBER_CHANGE, OnMemberChange);
    }

    private void OnMemberChange(TEvent pTEvent)
    {
        DBUnionUser pDBUnionUser = pTEvent.data as DBUnionUser;
        DBUnionUser pMyUnionUser = this.data as DBUnionUser;

        // A level change is found by comparing the event's level with the level in this row's
        // data.
        if (pDBUnionUser.user_id == pMyUnionUser.user_id)
        {
            if (AllianceMemberService.GetInstance.GetAllianceUserDataByID(pMyUnionUser.user_id) == null)
            {
                GameObject.Destroy(this.gameObject);
            }
            else if (pDBUnionUser.user_level != pMyUnionUser.user_level)
            {
                AllianceMemberService.GetInstance.OnAuthorityChange(pDBUnionUser);
            }
        }
    }

    protected override void refreshView()
    {
        DBUnionUser pDBUnionUser = this.data as DBUnionUser;

        m_pIcon.sprite = TResources.loadSprite("icon/alliance/allianceLevel/" + pDBUnionUser.user_level, "png");

        UserSimpleInfo pUserSimpleInfo = AllianceCreateAndJoinService.instance.getUserSimpleInfoByID(pDBUnionUser.user_id);

        if (pUserSimpleInfo != null)
        {
            m_pName.text = pUserSimpleInfo.name;
            // N0 gives group separators and no decimals, so 12345 shows as 12,345 in an English
            // culture.
            m_pPoint.text = pUserSimpleInfo.score.ToString("N0");
        }

        // The local player's own row has no action button.
        if (pDBUnionUser.user_id == LoginService.Instance.loginInfo.home_user_data.base_info.uin)
        {
            this.m_pButton.gameObject.SetActive(false);
        }
        else
        {
            this.m_pButton.gameObject.SetActive(true);
        }
    }
    #region OnClick Event

    public void OnBtnClick()
    {
        AllianceMemberSelectView.Create().InitView(this.data as DBUnionUser, this.transform.root.gameObject);
    }
    #endregion

    void OnDestroy()
    {
        AllianceCreateAndJoinService.instance.removeEventListener(AllianceCreateAndJoinService.ON_ALLIANCE_MEMBER_CHANGE, OnMemberChange);
    }
}
