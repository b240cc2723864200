/*
 * Shows a running timed job. A coroutine updates a slider and countdown once a second, subclasses
 * supply a notice text, and a button label depends on whether the user has an alliance help entry
 * for that job type. SetProgressInfo is the entry point: it restarts the coroutine for a job or
 * hides the panel on null. Progress updates and the user's own help requests fetch the job again
 * by instance id and pass it through SetProgressInfo. Subclasses override GetText and the cancel
 * and accelerate hooks; the base versions do nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using data;

public class ProgressPanel : MonoBehaviour
{
	public Text pButtonText;

	private Coroutine m_pCoroutine;
	private ProgressInfo m_pProgressInfo;
	private Slider m_pProgressSlider;
	private SwitchNoticeBarScript m_pSwitchNoticeBarScript;
	private Text m_pTimeText;
	/// <summary>
	/// True once a matching help entry exists or the job type is not listed; while false, the
	/// coroutine checks again every tick.
	/// </summary>
	private bool m_bIsAllianceHelped;

	void Awake()
	{
		m_pProgressSlider = transform.GetTSlider("Slider");
		m_pSwitchNoticeBarScript = transform.GetTUI<SwitchNoticeBarScript>("Slider/Text_Notice");
		m_pTimeText = transform.GetTText("Slider/Text_Time");
		ProgressService.instance.addEventListener("ON_PROGRESS_UPDATE", OnProgressUpdate);
		// The help event is subscribed only if the help service exists at wake-up; OnDestroy
		// applies the same check.
		if (AllianceHelpService.hasInstance())
		{
			AllianceHelpService.instance.addEventListener("ON_I_SEND_HELP_REQUIRE", OnProgressUpdate);
		}
	}

	void OnProgressUpdate(TEvent pTEvent)
	{
		if (m_pProgressInfo != null)
		{
			// Fetching by progress_inst picks up changed end times; a null result hides the panel.
			SetProgressInfo(ProgressService.instance.getProgressInfoByInstID(m_pProgressInfo.progress_inst));
		}
	}

	void SetButtonText()
	{
		// Without a union or a label nothing changes, and the flag keeps its last value.
		if (LoginService.Instance.loginInfo.union_data != null && pButtonText != null)
		{
			switch (m_pProgressInfo.type)
			{
				case ProgressType.BuildProgress:
					{
						// Build jobs match help types 1, 3 or 4. Research matches 2, repair
						// matches 5, and defence repair matches 6, in each case only from the
						// current user.
						UnionHelpInfo helpInfo = LoginService.Instance.loginInfo.union_data.help_list.Find(pInfo => (pInfo.type == 1 || pInfo.type == 3 || pInfo.type == 4) && pInfo.uin == LoginService.Instance.userID);
						if (helpInfo != null)
						{
							LM.setText(pButtonText, "com@acc");
							m_bIsAllianceHelped = true;
						}
						else
						{
							LM.setText(pButtonText, "com@needHelp");
							m_bIsAllianceHelped = false;
						}
					}
					break;
				case ProgressType.ReseacheProgress:
					{
						UnionHelpInfo helpInfo = LoginService.Instance.loginInfo.union_data.help_list.Find(pInfo => pInfo.type == 2 && pInfo.uin == LoginService.Instance.userID);
						if (helpInfo != null)
						{
							LM.setText(pButtonText, "com@acc");
							m_bIsAllianceHelped = true;
						}
						else
						{
							LM.setText(pButtonText, "com@needHelp");
							m_bIsAllianceHelped = false;
						}
					}
					break;
				case ProgressType.RepairProgrss:
					{
						UnionHelpInfo helpInfo = LoginService.Instance.loginInfo.union_data.help_list.Find(pInfo => pInfo.type == 5 && pInfo.uin == LoginService.Instance.userID);
						if (helpInfo != null)
						{
							LM.setText(pButtonText, "com@acc");
							m_bIsAllianceHelped = true;
						}
						else
						{
							LM.setText(pButtonText, "com@needHelp");
							m_bIsAllianceHelped = false;
						}
					}
					break;
				case ProgressType.DefenceRepairProgress:
					{
						UnionHelpInfo helpInfo = LoginService.Instance.loginInfo.union_data.help_list.Find(delegate (UnionHelpInfo pInfo) {
  return pInfo.type == 6 && pInfo.uin == LoginService.Instance.userID;
});
						if (helpInfo != null)
						{
							LM.setText(pButtonText, "com@acc");
							m_bIsAllianceHelped = true;
						}
						else
						{
							LM.setText(pButtonText, "com@needHelp");
							m_bIsAllianceHelped = false;
						}
					}
					break;
				// Other job types count as helped and always show the accelerate label.
				default:
					LM.setText(pButtonText, "com@acc");
					m_bIsAllianceHelped = true;
					break;
			}
		}
	}

	public void SetProgressInfo(ProgressInfo pProgressInfo)
	{
		m_pProgressInfo = pProgressInfo;
		// The previous coroutine stops before a new one starts, so only one ticks at a time.
		StopProgressSlider();
		if (m_pProgressInfo != null)
		{
			SetButtonText();
			gameObject.SetActive(true);
			m_pSwitchNoticeBarScript.SetMessage(GetText(m_pProgressInfo));
			m_pCoroutine = StartCoroutine(SetProgressSlider());
		}
		else
		{
			gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Lines for the notice bar; the base class gives null.
	/// </summary>
	protected virtual List<string> GetText(ProgressInfo pProgressInfo)
	{
		return null;
	}

	private IEnumerator SetProgressSlider()
	{
		while (true)
		{
			if (m_pProgressInfo != null)
			{
				if (m_bIsAllianceHelped == false)
				{
					SetButtonText();
				}
				float fValue = ProgressUpdateManager.getProgress(m_pProgressInfo);
				// A value of exactly 1 means the job is done: the coroutine stops itself and hides
				// the panel.
				if (fValue == 1f)
				{
					StopProgressSlider();
					gameObject.SetActive(false);
				}
				else
				{
					m_pProgressSlider.value = fValue;
					m_pTimeText.text = DateUtil.getTimeStr(ProgressUpdateManager.getLeftTime(m_pProgressInfo));
				}
			}
			else
			{
				// With no job left, the coroutine stops itself.
				StopProgressSlider();
			}
			yield return new WaitForSeconds(1f);
		}
	}

	private void StopProgressSlider()
	{
		// With no coroutine running, only the handle is cleared.
		if (m_pCoroutine != null)
		{
			StopCoroutine(m_pCoroutine);
		}
		m_pCoroutine = null;
	}

	public void CancleBtnClick()
	{
		// Passes the current job, which may be null, to the subclass hook.
		OnCancleBtnClick(m_pProgressInfo);
	}

	protected virtual void OnCancleBtnClick(ProgressInfo pProgressInfo)
	{
	}

	public void AccBtnClick()
	{
		OnAccBtnClick(m_pProgressInfo);
	}

	protected virtual void OnAccBtnClick(ProgressInfo pProgressInfo)
	{
	}

	void OnDestroy()
	{
		// Removes the same listeners Awake added, so the services hold no callback to a destroyed
		// panel.
		ProgressService.instance.removeEventListener("ON_PROGRESS_UPDATE", OnProgressUpdate);
		if (AllianceHelpService.hasInstance())
		{
			AllianceHelpService.instance.removeEventListener("ON_I_SEND_HELP_REQUIRE", OnProgressUpdate);
		}
	}
}
