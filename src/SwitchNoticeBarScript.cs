/*
 * Cycles a Text through a list of messages. SetMessage stores the list and schedules StartSwitch
 * after 0.1 s, then every Speed seconds. Each StartSwitch fades the text alpha down to
 * TweenEndValue. When that fade completes, OnTweenComplete swaps in the next message, wrapping the
 * index, and fades alpha back to 1. RemoveAllMessage and StopNoticeBar cancel the schedule.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using DG.Tweening;

[RequireComponent(typeof(Text))]
public class SwitchNoticeBarScript : MonoBehaviour 
{
	private Text m_pText;
	/// <summary>
	/// Read only when SetMessage schedules the repeat, so changing it later has no effect until the
	/// next SetMessage.
	/// </summary>
	public float Speed = 4f;
	public float TweenEndValue = 0.2f;
	public float TweenDuration = 0.5f;

	private List<string> m_pTextList = new List<string>();
    private bool m_bDestroyed;
	private bool m_bIsStart;
	private int m_nIndex;

	// Use this for initialization
	void Start () 
	{
		m_pText = transform.GetComponent<Text>();
	}

	public void SetMessage(string str1, string str2)
	{
		// Null arguments are skipped; if both are null the list is empty and nothing is scheduled.
		List<string> pList = new List<string>();
		if(str1 != null)
		{
			pList.Add(str1);
		}
		if(str2 != null)
		{
			pList.Add(str2);
		}
		SetMessage(pList);
	}

	public void SetMessage(List<string> pMessageList)
	{
		// Clearing first stops any previous schedule, so a second call restarts rotation from
		// index 0 instead of stacking timers.
		RemoveAllMessage();
		if(pMessageList == null)
		{
			return;
		}
		m_pTextList.AddRange(pMessageList);
		if(m_pTextList.Count > 0)
		{
			this.InvokeRepeating("StartSwitch", 0.1f, Speed);
			m_nIndex = 0;
			m_bIsStart = true;
		}
	}

	public void RemoveAllMessage()
	{
		StopNoticeBar();
		if (m_pTextList.Count != 0)
		{
			m_pTextList.RemoveRange(0, m_pTextList.Count);
		}
	}

	public void StopNoticeBar()
	{
		if(m_bIsStart)
		{
			this.CancelInvoke("StartSwitch");
			m_bIsStart = false;
		}
	}

	//开始更新文字
	private void StartSwitch()
	{
		if (!m_bIsStart)
		{
			return;
		}
        // Guards against a still-pending invoke after the object is destroyed.
        if(m_bDestroyed)// 已经销毁了
        {
            this.CancelInvoke("StartSwitch");
            return;
        }
        //启动DOTwewwn更新文字颜色
		DOTween.ToAlpha(() => m_pText.color, x => m_pText.color = x, TweenEndValue, TweenDuration).OnComplete(OnTweenComplete);
	}

	//颜色更换完毕，更新文字
	private void OnTweenComplete()
	{
		if(m_pTextList.Count == 0)
		{
			return;
		}
		// Wraps around, so with two messages the shown order is 0, 1, 0, 1.
		if(m_nIndex >= m_pTextList.Count)
		{
			m_nIndex = 0;
		}
		m_pText.text = m_pTextList[m_nIndex];
		m_nIndex++;
		DOTween.ToAlpha(() => m_pText.color, x => m_pText.color = x, 1, TweenDuration);
	}

	void OnDestroy()
	{
		m_bDestroyed = true;
	}
}
