/*
 * Draws one alliance ranking row. refreshView reads an AllianceEventRankInfo, looks up the
 * member's summary by user id, and fills in the rank icon, name and points. A row whose data or
 * summary is missing destroys itself. The manage button hands the row's member record to the
 * member selection view.
 */
using UnityEngine;
using UnityEngine.UI;
using data;

public class EventAllianceRankRender : ARender
{
    #region 字段
    private Image m_pIconImage;
    private Text m_pNameText;
    private Text m_pNumText;
    #endregion

    #region 方法

    private void Awake()
    {
        m_pIconImage = this.GetTImage("Image_Icon");
        m_pNameText = this.GetTText("Text_Name");
        m_pNumText = this.GetTText("Text_Num");
    }

    protected override void refreshView()
    {
        AllianceEventRankInfo pAllianceEventRankInfo = data as AllianceEventRankInfo;
        if (pAllianceEventRankInfo != null)
        {
            // When the row's user id matches the logged-in player's uin, the child Button is made
            // non-interactable, if that child exists.
            if (pAllianceEventRankInfo.pDBUnionUser.user_id == LoginService.Instance.loginInfo.home_user_data.base_info.uin)
            {
                Transform pButton = transform.Find("Button");
                if (pButton != null)
                {
                    pButton.GetComponent<Button>().interactable = false;
                }
            }
            UserSimpleInfo pUserSimpleInfo = AllianceCreateAndJoinService.instance.getUserSimpleInfoByID(pAllianceEventRankInfo.pDBUnionUser.user_id, true);
            if (pUserSimpleInfo != null)
            {
                // Rank 0 has no icon of its own, so the level 1 icon is used and a warning is
                // logged. Any other rank maps straight to a path, e.g. rank 3 loads
                // icon/alliance/allianceLevel/3.
                if (pUserSimpleInfo.rank == 0)
                {
                    m_pIconImage.sprite = TResources.loadSprite("icon/alliance/allianceLevel/1");
                    DebugUtil.LogWarning("玩家ID : " + pUserSimpleInfo.uin + " 的UserSimpleInfo中,联盟军阶为0!");
                }
                else
                {
                    m_pIconImage.sprite = TResources.loadSprite("icon/alliance/allianceLevel/" + pUserSimpleInfo.rank);
                }
                m_pNameText.text = pUserSimpleInfo.name;
                // N0 formats with group separators and no decimals in the current culture, e.g.
                // 1234567 becomes 1,234,567 under en-US.
                m_pNumText.text = pAllianceEventRankInfo.ulPoint.ToString("N0");
            }
            else
            {
                 Destroy(gameObject);
            }
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public void OnManageBtnClick()
    {
        // This casts data again, so it relies on refreshView having received an
        // AllianceEventRankInfo.
        AllianceMemberSelectView.Create().InitView((data as AllianceEventRankInfo).pDBUnionUser, transform.root.gameObject);
    }
	#endregion
}
