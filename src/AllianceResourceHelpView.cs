/*
 * Shows the list of alliance members grouped for resource help, with one list item per group. A
 * dirty flag set by InitView or by a member-change event makes Update rebuild the list from the
 * alliance member service on the next frame.
 */
using UnityEngine;

/// <summary>
/// 联盟资源界面
/// </summary>
public class AllianceResourceHelpView : MonoBehaviour
{
	private SimpleVList m_pSimpleVList;
	
	private bool m_bInvalidate;

	//==========================================================================
	
	public static AllianceResourceHelpView Create()
	{
		GameObject _prefab = Resources.Load<GameObject>("ui/alliance/allianceresourcehelp/AllianceResourceHelpView");
		GameObject _gameObject = (GameObject)GameObject.Instantiate(_prefab);
		AllianceResourceHelpView _allianceResourceHelpView = _gameObject.GetComponent<AllianceResourceHelpView>();
		return _allianceResourceHelpView;
	}

	//==========================================================================
	/// <summary>
	/// 初始化
	/// </summary>
	/// <param name="pPreView">上一个界面</param>
	public void InitView(GameObject pPreView = null)
	{
		transform.GetComponent<PreView>().preView = pPreView;
		// The list is built on the next Update, not inside InitView itself.
		m_bInvalidate = true;
	}
	
	private void Awake()
	{
		m_pSimpleVList = transform.Find("Panel/Mask/List").GetComponent<SimpleVList>();

		// Registered in Awake and removed in OnDestroy, so the list stays current only while the
		// view exists.
		AllianceCreateAndJoinService.instance.addEventListener(AllianceCreateAndJoinService.ON_ALLIANCE_MEMBER_CHANGE, OnMemberChange);
	}

	/// <summary>
	/// 联盟改变后
	/// </summary>
	/// <param name="pEvent"></param>
	private void OnMemberChange(TEvent pEvent)
	{
		m_bInvalidate = true;
	}
	
	private void Update()
	{
		if(m_bInvalidate)
		{
			RefreshView();
		}
	}
	
	private void RefreshView()
	{
		// Clearing the flag first means several change events within one frame cause a single
		// rebuild.
		m_bInvalidate = false;
		// Each element handed to the list is a list of DBUnionUser, as
		// AllianceResourceHelpViewRender expects.
		m_pSimpleVList.dataProvider = DataProviderUtil.getDataProvier(TInstanceWithEventDispatcher<AllianceMemberService>.GetInstance.GetAllianceUserDataListWithLevel());
	}

	/// <summary>
	/// 销毁
	/// </summary>
	private void OnDestroy()
	{
		AllianceCreateAndJoinService.instance.removeEventListener(AllianceCreateAndJoinService.ON_ALLIANCE_MEMBER_CHANGE, OnMemberChange);
	}
}
