/*
 * Pop-up of actions on one alliance member: gift, message, level change and banish. InitView
 * stores the member and the view to return to, then marks the panel dirty so that Update redraws
 * it. Each action button opens the matching view for the member and then destroys this pop-up.
 * Member-change and user-info events keep the panel current while it is open, and OnDestroy
 * unhooks both.
 */
using UnityEngine;
using UnityEngine.UI;
using ArabicSupport;
using DG;
using DG.Tweening;
using data;

public class AllianceMemberSelectView : MonoBehaviour
{
    #region UI Script
    private Button m_pBanishButton;
    private Button m_pLevelButton;
    #endregion

    /// <summary>
    /// Member this pop-up acts on. It is replaced when a member-change event for the same user
    /// arrives.
    /// </summary>
    private DBUnionUser m_pDBUnionUser;
    /// <summary>
    /// Handed on to the gift and mail views, which are opened with it as their previous view.
    /// </summary>
    private GameObject m_pPreView;

    private Image m_pIcon;
    private Text m_pName;

    public static AllianceMemberSelectView Create()
    {
        GameObject pPrefab = Resources.Load<GameObject>("ui/alliance/alliancemember/AllianceMemberSelectView");
        GameObject pGameObject = Instantiate(pPrefab) as GameObject;

        AllianceMemberSelectView pNewInforView = pGameObject.GetComponent<AllianceMemberSelectView>();

        return pNewInforView;
    }

    public void InitView(DBUnionUser pDBUnionUser, GameObject pPreView)
    {
        m_pDBUnionUser = pDBUnionUser;
        m_pPreView = pPreView;
        m_bInvalidate = true;
    }

    void Awake()
    {
        m_pBanishButton = transform.Find("Panel/Button_Banish").GetComponent<Button>();
        m_pIcon = transform.Find("Panel/Image_Icon").GetComponent<Image>();
        m_pLevelButton = transform.Find("Panel/Button_Level").GetComponent<Button>();
        m_pName = transform.Find("Panel/Text_Name").GetComponent<Text>();

        AllianceCreateAndJoinService.instance.addEventListener(AllianceCreateAndJoinService.ON_ALLIANCE_MEMBER_CHANGE, OnMemberChange);
        AllianceCreateAndJoinService.instance.addEventListener(AllianceCreateAndJoinService.ON_ALLIANCE_USER_SIMPLE_INFO_CHANGE, OnUserSimpleInfoChange);
    }

    private void OnUserSimpleInfoChange(TEvent pEvent)
    {
        m_bInvalidate = true;
    }

    private void OnMemberChange(TEvent pEvent)
    {
        // Only events about the member shown here matter. InitView swaps in the new record and
        // marks the view dirty.
        DBUnionUser pDBUnionUser = pEvent.data as DBUnionUser;

        if (pDBUnionUser.user_id == m_pDBUnionUser.user_id)
            this.InitView(pDBUnionUser, m_pPreView);
    }

    bool m_bInvalidate = false;

    void Update()
    {
        if (m_bInvalidate)
        {
            RefreshView();
        }
    }

    void RefreshView()
    {
        m_bInvalidate = false;

        m_pIcon.sprite = TResources.loadSprite("icon/alliance/allianceLevel/" + m_pDBUnionUser.user_level, "png");

        UserSimpleInfo pUserSimpleInfo = AllianceCreateAndJoinService.instance.getUserSimpleInfoByID(m_pDBUnionUser.user_id);

        if (pUserSimpleInfo != null)
        {
            m_pName.text = pUserSimpleInfo.name;
        }

        // Rights depend on the local player's own level, compared with the target's level.
        int nLevel = AllianceMemberService.GetInstance.GetMyAllianceUser().user_level;

        // Changing a level needs own level 3 or higher and a target of lower level. For example, a
        // level 4 player can change a level 2 member but not another level 4 member.
        if (nLevel < 3 || m_pDBUnionUser.user_level >= nLevel)
        {
            m_pLevelButton.interactable = false;
        }
        else
        {
            m_pLevelButton.interactable = true;
        }

        // Banishing needs own level 4 or higher and a lower-level target, so a level 3 player can
        // change levels but cannot banish.
        if (nLevel < 4 || m_pDBUnionUser.user_level >= nLevel)
        {
            m_pBanishButton.interactable = false;
        }
        else
        {
            m_pBanishButton.interactable = true;
        }
    }

    public void OnGiftBtnClick()
    {
        // The session must hold the member before the gift view is built, because that view's
        // refresh reads the member from the session.
        AllianceMemberGiftSession.GetInstance.CreateSession(m_pDBUnionUser);
        AllianceMemberGiftView.Create().InitView(m_pPreView);
        GameObject.Destroy(this.gameObject);
    }

    public void OnMessageBtnClick()
    {
        // This lookup passes false, unlike the others in this view. When no info comes back, the
        // mail view is opened by user ID alone.
        UserSimpleInfo pUserSimpleInfo = AllianceCreateAndJoinService.instance.getUserSimpleInfoByID(m_pDBUnionUser.user_id, false);

        if (pUserSimpleInfo != null)
        {
            SendMailView.Create().InitViewWithUserSimpleInfo(pUserSimpleInfo, m_pPreView);
        }
        else
        {
            SendMailView.Create().InitViewWithUserID(m_pDBUnionUser.user_id, m_pPreView);
        }

        GameObject.Destroy(this.gameObject);
    }

    public void OnLevelBtnClick()
    {
        AllianceAuthorityChangeView.Create().InitView(m_pDBUnionUser);
        GameObject.Destroy(this.gameObject);
    }

    public void OnBanishBtnClick()
    {
        AllianceBanishView.Create().InitView(m_pDBUnionUser);
        GameObject.Destroy(this.gameObject);
    }

    public void OnCloseBtnClick()
    {
        GameObject.Destroy(this.gameObject);
    }

    void OnDestroy()
    {
        AllianceCreateAndJoinService.instance.removeEventListener(AllianceCreateAndJoinService.ON_ALLIANCE_MEMBER_CHANGE, OnMemberChange);
        AllianceCreateAndJoinService.instance.removeEventListener(AllianceCreateAndJoinService.ON_ALLIANCE_USER_SIMPLE_INFO_CHANGE, OnUserSimpleInfoChange);
    }
}
