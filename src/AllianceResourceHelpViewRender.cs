/*
 * Renders one group of alliance members. The title and level icon come from the group's first
 * member, and the whole group is passed to a nested list on the same object.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 联盟成员资源Renderer
/// </summary>
public class AllianceResourceHelpViewRender : ARender
{
	private Image m_pLevelImage;
	private SimpleVList m_pSimpleVList;
	private Text m_pTitleText;

	private void Awake()
	{
		m_pLevelImage = transform.Find("Panel_Head/Image").GetComponent<Image>();
		m_pSimpleVList = transform.GetComponent<SimpleVList>();
		m_pTitleText = transform.Find("Panel_Head/Text").GetComponent<Text>();
	}
	
	/// <summary>
	/// 刷新界面
	/// </summary>
	protected override void refreshView()
	{
		// Any data that is not a list of DBUnionUser falls through to the else branch, just as an
		// empty list does.
		System.Collections.Generic.List<data.DBUnionUser> _allianceUserDataList = data as System.Collections.Generic.List<data.DBUnionUser>;
		if((_allianceUserDataList != null) && _allianceUserDataList.Count > 0)
		{
			// The header assumes every member in the group shares the first member's user_level.
			data.DBUnionUser _userData = _allianceUserDataList[0];
			LM.setText(m_pTitleText, "AllianceAuthorityChangeView@Text_" + _userData.user_level);
			m_pLevelImage.sprite = TResources.loadSprite("icon/alliance/allianceLevel/" + _userData.user_level, "png");
			m_pSimpleVList.dataProvider = DataProviderUtil.getDataProvier(_allianceUserDataList);
		}
		else
		{
			// An empty group removes its row, so no header is shown without members.
			Destroy(gameObject);
		}
	}
}
