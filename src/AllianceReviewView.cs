/*
 * Shows the messages of one alliance and lets the player post a new one. InitView stores the
 * target alliance id in a static field and asks AllianceReviewService for the messages. The
 * service events then fill the list, append a sent message, or report a failure. List renderers
 * read the static id through AllianceID when they request translations.
 */
using data;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 联盟留言界面
/// </summary>
public class AllianceReviewView : MonoBehaviour
{
	/// <summary>
	/// Static, so every renderer sees the id of the view opened most recently.
	/// </summary>
	private static int g_nAllianceID;

    /// <summary>
    /// listview
    /// </summary>
    private SimpleVList m_pSimpleVList;

	public static int AllianceID
	{
		get
		{
			return g_nAllianceID;
		}
	}

	//==========================================================================

	public static AllianceReviewView Create()
	{
		GameObject _prefab = Resources.Load<GameObject>("ui/alliance/alliancereview/AllianceReviewView");
		GameObject _gameObject = (GameObject)GameObject.Instantiate(_prefab);
		AllianceReviewView _commPopUpView = _gameObject.GetComponent<AllianceReviewView>();
		return _commPopUpView;
	}

	//==========================================================================
	
	public void InitView(GameObject pPreView = null, int nAllianceID = 0)
	{
		transform.GetComponent<PreView>().preView = pPreView;
		// Passing 0 selects the player's own alliance.
		g_nAllianceID = (nAllianceID != 0) ? nAllianceID : LoginService.Instance.loginInfo.union_data.union_id;
		// Requests the messages right away; the result arrives later through the events registered
		// in Awake.
		TInstanceWithEventDispatcher<AllianceReviewService>.GetInstance.ReqGetAllianceReview(g_nAllianceID);
	}

	/// <summary>
	/// 初始化
	/// </summary>
	private void Awake()
	{
		m_pSimpleVList = transform.Find("Panel/Mask/List").GetComponent<SimpleVList>();

		TInstanceWithEventDispatcher<AllianceReviewService>.GetInstance.AddEventListener(AllianceReviewService.ON_GET_ALLIANCE_REVIEW_SUCCESS, OnGetAllianceReviewSuccess);
		TInstanceWithEventDispatcher<AllianceReviewService>.GetInstance.AddEventListener(AllianceReviewService.ON_GET_ALLIANCE_REVIEW_FAIL, OnGetAllianceReviewFail);
		TInstanceWithEventDispatcher<AllianceReviewService>.GetInstance.AddEventListener(AllianceReviewService.ON_SEND_ALLIANCE_MESSAGE_SUCCESS, OnSendMessageSuccess);
		TInstanceWithEventDispatcher<AllianceReviewService>.GetInstance.AddEventListener(AllianceReviewService.ON_SEND_ALLIANCE_MESSAGE_FAIL, OnSendMessageFail);
	}

	/// <summary>
	/// 成功发送联盟留言
	/// </summary>
	/// <param name="pEvent"></param>
	private void OnSendMessageSuccess(TEvent pEvent)
	{
		// Adds only the returned message to the existing list, with no new fetch.
		m_pSimpleVList.addData(pEvent.data, true);
	}
	/// <summary>
	/// 发送联盟留言失败
	/// </summary>
	/// <param name="pEvent"></param>
	private void OnSendMessageFail(TEvent pEvent)
	{
		Alert.Show(null, LM.getText("com@AllianceReviewSendFail"), null, "");
	}
	/// <summary>
	/// 获取联盟留言成功
	/// </summary>
	/// <param name="pEvent"></param>
	private void OnGetAllianceReviewSuccess(TEvent pEvent)
	{
		// Replaces the whole list with the sorted messages from the service.
		m_pSimpleVList.dataProvider = DataProviderUtil.getDataProvier(pEvent.data as List<UnionSpeakInfo>);
	}
	/// <summary>
	/// 获取联盟留言失败
	/// </summary>
	/// <param name="pEvent"></param>
	private void OnGetAllianceReviewFail(TEvent pEvent)
	{
		// The view destroys itself only after the player closes the alert.
		Alert.Show((pObject) => { Destroy(gameObject); }, LM.getText("com@AllianceReviewFail"), null, "");
	}

	/// <summary>
	/// 留言点击
	/// </summary>
	public void OnReviewBtnClick()
	{
		// This view is passed as the previous view, so the send popup returns here.
		AllianceReviewSendView.Create().InitView(gameObject, g_nAllianceID);
	}

	/// <summary>
	/// 销毁
	/// </summary>
	private void OnDestroy()
	{
		// All four listeners are removed here, matching the registrations in Awake.
		TInstanceWithEventDispatcher<AllianceReviewService>.GetInstance.RemoveEventListener(AllianceReviewService.ON_GET_ALLIANCE_REVIEW_SUCCESS, OnGetAllianceReviewSuccess);
		TInstanceWithEventDispatcher<AllianceReviewService>.GetInstance.RemoveEventListener(AllianceReviewService.ON_GET_ALLIANCE_REVIEW_FAIL, OnGetAllianceReviewFail);
		TInstanceWithEventDispatcher<AllianceReviewService>.GetInstance.RemoveEventListener(AllianceReviewService.ON_SEND_ALLIANCE_MESSAGE_SUCCESS, OnSendMessageSuccess);
		TInstanceWithEventDispatcher<AllianceReviewService>.GetInstance.RemoveEventListener(AllianceReviewService.ON_SEND_ALLIANCE_MESSAGE_FAIL, OnSendMessageFail);
	}
}
