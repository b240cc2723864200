/*
 * Renders one alliance member row, showing the level icon, name, score and a help button. Clicking
 * the button opens the resource selection view aimed at that member.
 */
using data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 联盟成员申请支援条目
/// </summary>
public class AllianceResourceHelpViewSubRender : ARender
{
	private Button m_pButton;
	private Image m_pIcon;
	private Text m_pName;
	private Text m_pPoint;

	private void Awake()
	{
		m_pButton = transform.Find("Button").GetComponent<Button>();
		m_pIcon = transform.Find("Image_Icon").GetComponent<Image>();
		m_pName = transform.Find("Text_Name").GetComponent<Text>();
		m_pPoint = transform.Find("Text_Num").GetComponent<Text>();
	}

	/// <summary>
	/// 刷新界面
	/// </summary>
	protected override void refreshView()
	{
		var _userData = data as DBUnionUser;
		m_pIcon.sprite = TResources.loadSprite("icon/alliance/allianceLevel/" + _userData.user_level, "png");
		// The second argument is passed as true. If no info is returned, the name and score keep
		// whatever text they held before.
		UserSimpleInfo _userSimpleInfo = AllianceCreateAndJoinService.instance.getUserSimpleInfoByID(_userData.user_id, true);
		if(null != _userSimpleInfo)
		{
            m_pName.text = _userSimpleInfo.name;
			m_pPoint.text = _userSimpleInfo.score.ToString("N0");
		}
		// The player's own row hides the help button, so they cannot send help to themselves.
		if (_userData.user_id == LoginService.Instance.loginInfo.home_user_data.base_info.uin)
		{
			m_pButton.gameObject.SetActive(false);
		}
		else
		{
			m_pButton.gameObject.SetActive(true);
		}
	}
	
	/// <summary>
	/// 点击支援
	/// </summary>
	public void OnHelpBtnClick()
	{
		// The root object is passed as the previous view for the new selection view.
		AllianceResourceHelpSelectView.Create().InitView(data as DBUnionUser, transform.root.gameObject);
	}
}
