/*
 * A popup that shows either the rewards for reaching a stronghold level or the perks of a VIP
 * level. It is built from its prefab by create and then filled by one of the two initView
 * overloads. Each overload sets a private property whose setter stores the data and schedules the
 * matching refresh method a short delay later, cancelling any refresh still pending. The delay
 * gives Start time to cache the Text and panel references that the refresh methods use. Start also
 * registers the static instance and destroys the popup at once while a tutorial is active;
 * OnDestroy clears the instance.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class StrongHoldAlertView : MonoBehaviour
{
	/// <summary>
	/// Set in Start and cleared in OnDestroy, so it refers to the most recently started popup that
	/// is still alive.
	/// </summary>
	public static StrongHoldAlertView instance;

	private int _builidID;

	private VIPVO _vipVO;

	private Text titleTxt;

	private Text txt_1;

	private Text txt_2_title;

	private Text txt_2;

	private Text txt_3_title;

	private Text txt_3;

	private Text SHTroopLimitUpTxt;

	private GameObject panel2;

	private GameObject panel3;

	private StrongHoldVO shVO;

	private StrongHoldVO shPreVO;

	public static StrongHoldAlertView create()
	{
		GameObject original = Resources.Load<GameObject>("ui/building/StrongHoldAlertView");
		GameObject gameObject = UnityEngine.Object.Instantiate(original) as GameObject;
		return gameObject.GetComponent<StrongHoldAlertView>();
	}

	public void initView(int bid, GameObject preView = null)
	{
		// The prefab must carry a PreView component; the given object is stored on it and may be
		// null.
		base.GetComponent<PreView>().preView = preView;
		this.builidID = bid;
	}

	public void initView(VIPVO vVO, GameObject preView = null)
	{
		base.GetComponent<PreView>().preView = preView;
		this.vipVO = vVO;
	}

	private int builidID
	{
		get
		{
			return this._builidID;
		}
		set
		{
			this._builidID = value;
			// The previous level is looked up by builidID - 1. When it is missing, a placeholder
			// with cropsNum 1 stands in so that refreshView can still compare troop counts.
			this.shVO = StrongHoldProxy.instance.getStrongHoldVOByID(this.builidID);
			this.shPreVO = StrongHoldProxy.instance.getStrongHoldVOByID(this.builidID - 1);
			if (this.shPreVO == null)
			{
				this.shPreVO = new StrongHoldVO();
				this.shPreVO.cropsNum = 1;
			}
			// Cancelling first means several initView calls within the delay lead to only one
			// refresh.
			base.CancelInvoke("refreshView");
			base.Invoke("refreshView", 0.015f);
		}
	}

	private VIPVO vipVO
	{
		get
		{
			return this._vipVO;
		}
		set
		{
			this._vipVO = value;
			base.CancelInvoke("refreshVIPView");
			base.Invoke("refreshVIPView", 0.015f);
		}
	}

	private void Start()
	{
		this.txt_2_title = base.transform.Find("Panel/mask/list/Panel_2/title/Text").GetComponent<Text>();
		this.txt_2 = base.transform.Find("Panel/mask/list/Panel_2/Text").GetComponent<Text>();
		this.txt_3_title = base.transform.Find("Panel/mask/list/Panel_3/title/Text").GetComponent<Text>();
		this.txt_3 = base.transform.Find("Panel/mask/list/Panel_3/Text").GetComponent<Text>();
		this.SHTroopLimitUpTxt = base.transform.Find("Panel/mask/list/Text").GetComponent<Text>();
		this.titleTxt = base.transform.Find("Panel/Text").GetComponent<Text>();
		this.panel2 = base.transform.Find("Panel/mask/list/Panel_2").gameObject;
		this.panel3 = base.transform.Find("Panel/mask/list/Panel_3").gameObject;
		StrongHoldAlertView.instance = this;
		// Any non-zero tutorial ID removes the popup as soon as it starts.
		if (TutoManager.currentTutoID != 0)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	private void OnDestroy()
	{
		StrongHoldAlertView.instance = null;
	}

	private void refreshVIPView()
	{
		base.transform.Find("Panel/mask/list/Panel_1").gameObject.SetActive(false);
		base.transform.Find("Panel/mask/list/Panel_2").gameObject.SetActive(false);
		base.transform.Find("Panel/mask/list/Panel_3").gameObject.SetActive(false);
		base.transform.Find("Panel/mask/list/vipPanel").gameObject.SetActive(true);
		this.SHTroopLimitUpTxt.gameObject.SetActive(false);
		LM.setText(base.transform.Find("Panel/Text").GetComponent<Text>(), "com@VIPLevelUp", this.vipVO.level.ToString());
		List<string> list = new List<string>();
		List<string> list2 = new List<string>();
		list.Add(this.vipVO.strFreebuildtime);
		list.Add(this.vipVO.strResgrowup);
		list.Add(this.vipVO.strshowVIPInchat);
		list.Add(this.vipVO.strVipmission);
		list.Add(this.vipVO.strDailymission);
		list.Add(this.vipVO.strAlliancemission);
		list.Add(this.vipVO.strMarchspeed);
		list.Add(this.vipVO.strForgespeed);
		list.Add(this.vipVO.strAutodaily);
		list.Add(this.vipVO.strAutoalliance);
		list.Add(this.vipVO.strVipaward);
		list.Add(this.vipVO.strArmydam);
		list.Add(this.vipVO.strAttack);
		list.Add(this.vipVO.strDefence);
		list.Add(this.vipVO.strMaxhp);
		list.Add(this.vipVO.strArmycap);
		// Empty perk strings are dropped so that only perks granted at this VIP level become rows;
		// for example, if 10 of the 16 fields are empty, 6 rows are shown.
		foreach (string current in list)
		{
			if (current != string.Empty)
			{
				list2.Add(current);
			}
		}
		SimpleVList component = base.transform.Find("Panel/mask/list/vipPanel").GetComponent<SimpleVList>();
		component.dataProvider = DataProviderUtil.getDataProvier(list2);
	}

	private void refreshView()
	{
		// The troop-limit line appears only when this level raises cropsNum above the previous
		// level; for example, a previous value of 2 and a current value of 3 shows it.
		if (this.shVO.cropsNum <= this.shPreVO.cropsNum)
		{
			this.SHTroopLimitUpTxt.gameObject.SetActive(false);
		}
		else
		{
			this.SHTroopLimitUpTxt.gameObject.SetActive(true);
			// Find returns the first entry in shVOList order whose cropsNum is higher. Its
			// building level is shown as the next increase; when there is none, the other text
			// shows only the current count.
			StrongHoldVO strongHoldVO = StrongHoldProxy.instance.shVOList.Find((StrongHoldVO p) => p.cropsNum > this.shVO.cropsNum);
			if (strongHoldVO == null)
			{
				LM.setText(this.SHTroopLimitUpTxt, "com@copsNumLimitUp_2", this.shVO.cropsNum);
			}
			else
			{
				int level = BuildConfProxy.instance.getBuildAdvancedVOByID(strongHoldVO.buildingID).level;
				LM.setText(this.SHTroopLimitUpTxt, "com@copsNumLimitUp", this.shVO.cropsNum, level);
			}
		}
		base.transform.Find("Panel/mask/list/Panel_1").gameObject.SetActive(true);
		base.transform.Find("Panel/mask/list/Panel_2").gameObject.SetActive(true);
		base.transform.Find("Panel/mask/list/Panel_3").gameObject.SetActive(true);
		base.transform.Find("Panel/mask/list/vipPanel").gameObject.SetActive(false);
		LM.setText(this.titleTxt, "com@StrongholdAlertTitle", BuildConfProxy.instance.getBuildAdvancedVOByID(this.shVO.buildingID).level);
		// upgradegiftRecList needs at least six entries that parse as integers, or int.Parse
		// throws. Each row reads like "Name + 12,345" because of the N0 format.
		for (int i = 1; i <= 6; i++)
		{
			base.transform.Find("Panel/mask/list/Panel_1/Panel/render_" + i + "/Text").GetComponent<Text>().text = LM.getText("com@ResourceName" + i) + " + " + int.Parse(this.shVO.upgradegiftRecList[i - 1]).ToString("N0");
			// The sixth resource row is hidden when its entry is "0" or only one character long,
			// so a value such as "5" is hidden as well.
			if (this.shVO.upgradegiftRecList[5].Length <= 1 || this.shVO.upgradegiftRecList[5] == "0")
			{
				base.transform.Find("Panel/mask/list/Panel_1/Panel/render_6").gameObject.SetActive(false);
			}
		}
		// With both building unlocks and function text, both panels are filled. With function text
		// only, it moves into panel 2 and panel 3 is hidden. With buildings only, panel 3 is
		// hidden. With neither, both are hidden.
		if (this.shVO.upgradegiftBuildIDList.Length > 0 && this.shVO.upgradegiftBuildIDList[0] != string.Empty && this.shVO.upgradegiftFunStr != string.Empty)
		{
			LM.setText(this.txt_2_title, "com@StrongholdAlertTxt2Title");
			LM.setText(this.txt_2, this.buildingName());
			LM.setText(this.txt_3_title, "com@StrongholdAlertTxt3Title");
			LM.setText(this.txt_3, this.shVO.upgradegiftFunStr);
		}
		else if ((this.shVO.upgradegiftBuildIDList.Length <= 0 || this.shVO.upgradegiftBuildIDList[0] == string.Empty) && this.shVO.upgradegiftFunStr != string.Empty)
		{
			LM.setText(this.txt_2_title, "com@StrongholdAlertTxt3Title");
			LM.setText(this.txt_2, this.shVO.upgradegiftFunStr);
			this.panel3.SetActive(false);
		}
		else if (this.shVO.upgradegiftBuildIDList.Length > 0 && this.shVO.upgradegiftBuildIDList[0] != string.Empty && this.shVO.upgradegiftFunStr == string.Empty)
		{
			LM.setText(this.txt_2_title, "com@StrongholdAlertTxt2Title");
			LM.setText(this.txt_2, this.buildingName());
			this.panel3.SetActive(false);
		}
		else
		{
			this.panel2.SetActive(false);
			this.panel3.SetActive(false);
		}
	}

	/// <summary>
	/// Each ID must parse as an integer. Every name is followed by a newline, so the text ends with
	/// one.
	/// </summary>
	private string buildingName()
	{
		string text = string.Empty;
		string[] upgradegiftBuildIDList = this.shVO.upgradegiftBuildIDList;
		for (int i = 0; i < upgradegiftBuildIDList.Length; i++)
		{
			string s = upgradegiftBuildIDList[i];
			int id = int.Parse(s);
			text = text + BuildConfProxy.instance.getBuildAdvancedVOByID(id).name + "\n";
		}
		return text;
	}

	public void closeBtn()
	{
		// Destroying the object triggers OnDestroy, which clears the static instance.
		UnityEngine.Object.Destroy(base.gameObject);
	}
}
