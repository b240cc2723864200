/*
 * A popup for writing a message to an alliance: it shows a live character counter and sends the
 * text through AllianceReviewService. The caller must run InitView before sending, so the target
 * alliance id is set.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 联盟留言发送界面
/// </summary>
public class AllianceReviewSendView : MonoBehaviour
{
	private Text m_pNumText;

	private InputField m_pInputField;

	private int m_nAllianceID;

	//==========================================================================

	public static AllianceReviewSendView Create()
	{
		GameObject _prefab = Resources.Load<GameObject>("ui/alliance/alliancereview/AllianceReviewSendView");
		GameObject _gameObject = (GameObject)GameObject.Instantiate(_prefab);
		AllianceReviewSendView _commPopUpView = _gameObject.GetComponent<AllianceReviewSendView>();
		return _commPopUpView;
	}

	//==========================================================================

	public void InitView(GameObject pPreView, int nAllianceID)
	{
		transform.GetComponent<PreView>().preView = pPreView;
		m_nAllianceID = nAllianceID;
	}
	
	private void Awake()
	{
		m_pNumText = transform.Find("Panel/Text").GetComponent<Text>();
		m_pInputField = transform.Find("Panel/InputField").GetComponent<InputField>();
	}

	/// <summary>
	/// 文本改变后
	/// </summary>
	public void OnTextChange()
	{
		// Only displays the count against 150; nothing here trims or blocks longer text.
		m_pNumText.text = m_pInputField.text.Length.ToString() + "/150";
	}

	/// <summary>
	/// 点击发送按钮
	/// </summary>
	public void OnReviewBtnClick()
	{
		TInstanceWithEventDispatcher<AllianceReviewService>.GetInstance.ReqSendAllianceReview(m_nAllianceID, m_pInputField.text);
		// Marks the popup for going back before it destroys itself; it does not wait for the
		// server reply.
		transform.GetComponent<PreView>().isBack = true;
		Destroy(gameObject);
	}
}
