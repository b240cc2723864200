/*
 * Lets the player choose how much of each of five resource types to send to an alliance member,
 * capped by the carrying capacity of their markets, and then sends the help request. InitView
 * stores the target and sets a dirty flag, so RefreshView runs on the next Update: it works out
 * the capacity, caps the sliders and redraws the view. Slider and input events edit
 * m_arrSelectValue, which is the shared selection state, and then redraw through UpdateValue. The
 * help button first asks for the target's map position, and only the matching position reply sends
 * the request. A success event clears the selection and triggers a fresh refresh.
 */
using data;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 联盟资源支援选择界面
/// </summary>
public class AllianceResourceHelpSelectView : MonoBehaviour
{
	private Button m_pHelpButton;

	private Coroutine m_pCoroutine;

	private DBUnionUser m_pDBUnionUser;

	private List<InputField> m_pResourceInputFieldList;

	private List<Slider> m_pResourceSliderList;

	private ResourcePanel m_pResourcePanel;

	private Text m_pLoadValueText;

	private Text m_pLoadValueWithRateText;

	private Text m_pRateValueText;

	private bool m_bInvalidate;

	/// <summary>
	/// Total market capacity before the bonus, summed over the markets that count.
	/// </summary>
	private long m_lMaxScale;

	/// <summary>
	/// Capacity after the bonus rate is applied; this is the cap on the sum of all five selections.
	/// </summary>
	private long m_lMaxScaleWithRate;

	/// <summary>
	/// Bonus rate in units where 10000 means 100%, so 1500 is shown as "15%" and raises capacity by
	/// 15%.
	/// </summary>
	private long m_lRate;

	/// <summary>
	/// Selected amount per slot; slot i holds resource type i + 1 and lines up with the slider and
	/// input field at the same index.
	/// </summary>
	private long[] m_arrSelectValue;

	/// <summary>
	/// 已选择的资源总量
	/// </summary>
	private long m_lTotalSelectValue
	{
		// Recomputed by summation on each read, so it always matches the current contents of the
		// array.
		get
		{
			long _result = 0;
			foreach(long _value in m_arrSelectValue)
			{
				_result += _value;
			}
			return _result;
		}
	}

	//==========================================================================

	public static AllianceResourceHelpSelectView Create()
	{
		GameObject _prefab = Resources.Load<GameObject>("ui/alliance/allianceresourcehelp/AllianceResourceHelpSelectView");
		GameObject _gameObject = (GameObject)GameObject.Instantiate(_prefab);
		AllianceResourceHelpSelectView _allianceResourceHelpSelectView = _gameObject.GetComponent<AllianceResourceHelpSelectView>();
		return _allianceResourceHelpSelectView;
	}

	//==========================================================================
	/// <summary>
	/// 初始化
	/// </summary>
	/// <param name="pDBUnionUser">支援目标</param>
	/// <param name="pPreView">上一个界面</param>
	public void InitView(DBUnionUser pDBUnionUser, GameObject pPreView = null)
	{
		m_pDBUnionUser = pDBUnionUser;
		transform.GetComponent<PreView>().preView = pPreView;
		// Stops the refresh loop from an earlier InitView call, so a repeated call keeps only one
		// loop running.
		if (m_pCoroutine != null)
		{
			StopCoroutine(m_pCoroutine);
		}
		// Refreshes the resource panel once a second for as long as this component is active.
		m_pCoroutine = StartCoroutine(OnStartCoroutine());
		m_bInvalidate = true;
	}

	//==========================================================================
	/// <summary>
	/// 开始刷新资源
	/// </summary>
	/// <returns>The start coroutine.</returns>
	private IEnumerator OnStartCoroutine()
	{
		while(true)
		{
			m_pResourcePanel.UpdateValue();
			yield return new WaitForSeconds(1f);
		}
	}

	/// <summary>
	/// Awake runs when the prefab is instantiated in Create, so every reference is resolved before
	/// InitView can use it.
	/// </summary>
	private void Awake()
	{
		m_pHelpButton = transform.Find("Panel/Panel/Button").GetComponent<Button>();

		m_pResourceInputFieldList = new List<InputField>();
		m_pResourceSliderList = new List<Slider>();
		m_pLoadValueText = transform.Find("Panel/Panel/Text_LoadValue").GetComponent<Text>();
		m_pLoadValueWithRateText = transform.Find("Panel/Panel/Text_LoadValueWithRate").GetComponent<Text>();
		m_pRateValueText = transform.Find("Panel/Panel/Text_RateValue").GetComponent<Text>();

		m_pResourcePanel = this.GetTUI<ResourcePanel>("Panel/Panel_Res");

		m_arrSelectValue = new long[5];
		// Children are named Panel_ResSelect1 to Panel_ResSelect5, and each is stored at list
		// index _idx - 1.
		for (int _idx = 1; _idx < 6; _idx++)
		{
			m_pResourceInputFieldList.Add(transform.Find("Panel/Panel_ResSelect" + _idx).Find("InputField").GetComponent<InputField>());
			m_pResourceSliderList.Add(transform.Find("Panel/Panel_ResSelect" + _idx).Find("Slider").GetComponent<Slider>());
			m_pResourceInputFieldList[_idx - 1].text = "0";
		}

		// Removed again in OnDestroy, so a destroyed view gets no further success callbacks.
		TInstanceWithEventDispatcher<AllianceMemberService>.GetInstance.AddEventListener(AllianceMemberService.ON_RESOURCE_HELP_SUCCESS, OnResourceHelpSuccess);
	}

	//==========================================================================
	/// <summary>
	/// 支援成功后
	/// </summary>
	/// <param name="obj"></param>
	private  void OnResourceHelpSuccess(TEvent obj)
	{
		// Replacing the array resets every selection to zero after a successful send.
		m_arrSelectValue = new long[5];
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
		// Cleared first, so each invalidation triggers exactly one refresh.
		m_bInvalidate = false;
		// 目前是取所有市场中加成率最低的
		m_lRate = long.MaxValue;
		m_lMaxScale = 0;
		m_lMaxScaleWithRate = 0;
		List<BuildingVO> _marketList = BuildingService.instance.getBuildingListByType(ParamConfProxy.instance.GetIntParam("market_class"));
		if((null != _marketList) && (_marketList.Count > 0))
		{
			foreach(BuildingVO _marketVO in _marketList)
			{
				// Markets whose status is 2 or 3 add neither rate nor capacity.
				if((_marketVO.baseInfo.status != 2) && (_marketVO.baseInfo.status != 3))
				{
					BuildingScaleVO _marketLevelVO = BuildingScaleConfProxy.GetInstance.GetBuildingScaleVOByID(_marketVO.advancedVO.id);
					// Keeps the lowest rate seen. For example, market rates of 2000 and 1500 leave
					// 1500.
					m_lRate = (_marketLevelVO.nRate >= m_lRate) ? m_lRate : _marketLevelVO.nRate;
					m_lMaxScale += _marketLevelVO.nScale;
				}
			}
		}
		else
		{
			// With no market at all, the view shows an alert and destroys itself before any slider
			// is set up.
			Alert.Show(null, LM.getText("com@youNeedBuild:", LM.getText("MarketView@nameTxt")), null, "");
			Destroy(gameObject);
			return;
		}
		m_lRate = (m_lRate != long.MaxValue) ? m_lRate : 0;
		// For example, a capacity of 100000 and a rate of 1500 give 100000 * 11500 / 10000 =
		// 115000. If every market was skipped, the result is 0 and UpdateValue leaves the display
		// untouched.
		m_lMaxScaleWithRate = (long)(m_lMaxScale * (10000d + m_lRate) / (10000d));

		for(int i = 0; i < 5; i++)
		{
			// Each slider is capped at the smaller of the boosted capacity and the amount of that
			// resource the player owns.
			m_pResourceSliderList[i].maxValue = Mathf.Min(m_lMaxScaleWithRate, UserResourceUtil.GetResourceValue(i + 1));
		}
		UpdateValue();
	}

	private void UpdateValue()
	{
		// A zero capacity means no market counted, so the fields keep their old contents.
		if(m_lMaxScaleWithRate > 0)
		{
			long _nResValue = m_lTotalSelectValue;
			// Removes the bonus from the selected total. For example, 11500 selected at rate 1500
			// gives 10000, so the bonus text shows "-1500" and the load text shows "10000/100000".
			long _nNoRateResValue = (long)(_nResValue * 10000d / (10000d + m_lRate));
			m_pRateValueText.text = (m_lRate * 0.01).ToString() + "%";
			m_pLoadValueWithRateText.text = "-" + (_nResValue - _nNoRateResValue).ToString("N0");
			m_pLoadValueText.text = _nNoRateResValue.ToString("N0") + "/" + m_lMaxScale.ToString("N0");
			if(_nResValue == 0)
			{
				// The help button stays disabled until at least one unit is selected.
				m_pHelpButton.interactable = false;
			}
			else
			{
				m_pHelpButton.interactable = true;
			}
			// Writes the selection back into the sliders and input fields, so values trimmed in
			// OnResourceSliderChange show up there too.
			for(int _idx = 0; _idx < 5; _idx++)
			{
				m_pResourceSliderList[_idx].value = (float)m_arrSelectValue[_idx];
				m_pResourceInputFieldList[_idx].text = m_arrSelectValue[_idx].ToString();
			}
		}
	}

	/// <summary>
	/// 滑动拖动条后
	/// </summary>
	/// <param name="nID"></param>
	public void OnResourceSliderChange(int nID)
	{
		if(m_lMaxScaleWithRate > 0)
		{
			long _nValue = (long)(m_pResourceSliderList[nID].value);
			// Returns early when the value has not changed, which also stops the slider updates
			// made in UpdateValue from running this logic again.
			if(m_arrSelectValue[nID] == _nValue)
			{
				return;
			}
			// Clears this slot first, so the total below counts only the other four slots.
			m_arrSelectValue[nID] = 0;
			if(m_lTotalSelectValue + _nValue <= m_lMaxScaleWithRate)
			{
				m_arrSelectValue[nID] = _nValue;
			}
			else
			{
				// Amount by which the new value would exceed the cap, for example (60 + 30) + 20 -
				// 100 = 10.
				long _nDalay = m_lTotalSelectValue + _nValue - m_lMaxScaleWithRate;
				// Takes one unit from every nonzero slot per round until the excess is used up.
				// With slots 60 and 30 and an excess of 10, five rounds leave 55 and 25, and
				// adding 20 gives exactly 100. When the number of nonzero slots does not divide
				// the excess, one round can take slightly more than the excess.
				while(_nDalay >= 0)
				{
					for(int _idx = 0; _idx < 5; _idx++)
					{
						if(m_arrSelectValue[_idx] > 0)
						{
							m_arrSelectValue[_idx]--;
							_nDalay--;
						}
					}
					if(_nDalay <= 0)
					{
						break;
					}
				}
				m_arrSelectValue[nID] = _nValue;
			}
			UpdateValue();
		}
	}

	/// <summary>
	/// 输入框输入结束后
	/// </summary>
	public void OnResourceInputEnd(int nID)
	{
		int _nValue;
		// Text that fails to parse leaves the value at 0.
		int.TryParse(m_pResourceInputFieldList[nID].text, out _nValue);
		// Uses the same cap as the slider maximum set in RefreshView.
		int _nMax = (int)Mathf.Min(m_lMaxScaleWithRate, UserResourceUtil.GetResourceValue(nID + 1));
		_nValue = (_nValue <= _nMax) ? _nValue : _nMax;
		// Setting the slider value is expected to fire OnResourceSliderChange, which then applies
		// the cap on the total and redraws.
		m_pResourceSliderList[nID].value = _nValue;
	}

	/// <summary>
	/// 帮助按钮点击
	/// </summary>
	public void OnHelpBtnClick()
	{
		// Counts the armies already out plus the source armies, and stops when the corps limit is
		// reached.
		int _nSendArmyNum = LoginService.Instance.loginInfo.home_user_data.army_info.out_army.Count + LoginService.Instance.loginInfo.home_user_data.army_info.source_army.Count;
		if (_nSendArmyNum >= CalBuffUtil.getMaxCorpsNum())
		{
			Alert.Show(null, LM.getText("com@tooMuchCrops2"), null, "");
		}
		else
		{
			// Subscribes before sending the request, so the position reply cannot arrive without a
			// handler.
			AllianceCreateAndJoinService.instance.addEventListener("ON_GET_ALLIANCE_POS", OnGetUserPos);
			uint seq = AllianceCreateAndJoinService.instance.reqAlliancePosByID(m_pDBUnionUser.user_id);
			ButtonLoading.show(seq, m_pHelpButton, null);
		}
	}
	/// <summary>
	/// 获取到玩家坐标
	/// </summary>
	/// <param name="pTEvent"></param>
	private void OnGetUserPos(TEvent pTEvent)
	{
		data.MapCityNode _allianceMember = pTEvent.data as data.MapCityNode;
		// Replies for other users are ignored, and the listener stays registered for the matching
		// reply.
		if(_allianceMember.id != m_pDBUnionUser.user_id)
		{
			return;
		}
		DebugUtil.Log("UserPos - " + PositionUtil.getStr(_allianceMember.position));
		// Unsubscribes after the first matching reply, so a later position event does not send the
		// help twice.
		AllianceCreateAndJoinService.instance.removeEventListener("ON_GET_ALLIANCE_POS", OnGetUserPos);
		if (!WorldDistance.canMarch(_allianceMember.position, LoginService.Instance.userPosition))
		{
			Alert.Show(null, ServerErrorProxy.instance.getErrMsg(104), null, "");
		}
		else
		{
			// Sends the live selection array, which OnResourceHelpSuccess later replaces with a
			// zeroed one.
			uint seq = TInstanceWithEventDispatcher<AllianceMemberService>.GetInstance.ResourceHelp(m_pDBUnionUser, m_arrSelectValue);
			ButtonLoading.show(seq, m_pHelpButton, null);
		}
	}

	/// <summary>
	/// 销毁
	/// </summary>
	private void OnDestroy()
	{
		// Both listeners are removed here, because the view can be destroyed while a position
		// request is still pending.
		TInstanceWithEventDispatcher<AllianceMemberService>.GetInstance.RemoveEventListener(AllianceMemberService.ON_RESOURCE_HELP_SUCCESS, OnResourceHelpSuccess);
		AllianceCreateAndJoinService.instance.removeEventListener("ON_GET_ALLIANCE_POS", OnGetUserPos);
	}
}
