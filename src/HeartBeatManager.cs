/*
 * Keeps the client's server connections alive. Once login info exists, it subscribes to server
 * messages and every 30 seconds sends a heartbeat over the main socket and, when it is connected,
 * the chat socket. Replies update server time and rewards, fire "ON_HEART" and record the receive
 * time. Every 50 frames, Update checks whether more than 90 seconds have passed since the last
 * reply; outside the reconnecting, login and empty scenes, it then runs the disconnect command.
 * Pausing stops the sender and clears the timestamp, and resuming restarts the sender.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using data;
using UnityEngine;

public class HeartBeatManager : MonoBehaviour
{
	private static HeartBeatManager _instance;

	private bool _inited;

	/// <summary>
	/// Zero means no reply has been seen since start, pause or the last timeout, and the timeout
	/// check is skipped while it is zero.
	/// </summary>
	private float _lastRevieveHeartBeatTime;

	private Coroutine _cor;

	private int _tick;

	public static void create()
	{
		if (_instance != null)
		{
			return;
		}
		GameObject gameObject = new GameObject("HeartBeatManager");
		_instance = gameObject.AddComponent<HeartBeatManager>();
	}

	private void Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad(base.gameObject);
	}

	private void Start()
	{
		base.StartCoroutine(checkLogined());
	}

	private void Update()
	{
		// The post-increment lets frames 0, 50, 100 and so on run the check.
		if (_tick++ % 50 != 0)
		{
			return;
		}
		if (_lastRevieveHeartBeatTime != 0f && Time.time - _lastRevieveHeartBeatTime > 90f)
		{
			// Cleared before acting, so one timeout triggers the disconnect only once.
			_lastRevieveHeartBeatTime = 0f;
			bool flag = true;
			if (Application.loadedLevelName == "ReconnectingScene")
			{
				flag = false;
			}
			else if (Application.loadedLevelName == "LoginScene")
			{
				flag = false;
			}
			else if (Application.loadedLevelName == "EmptyScene")
			{
				flag = false;
			}
			if (flag)
			{
				onConnectError();
			}
		}
	}

	private void onConnectError()
	{
		if (SocketWrapper.hasInstance)
		{
			// The disconnect command closes both sockets and starts the reconnect.
			new HandleDisconnectCommand().excute();
		}
	}

	private IEnumerator checkLogined()
	{
		while (true)
		{
			if (LoginService.hasInstance && LoginService.Instance.loginInfo != null && !_inited)
			{
				SocketWrapper.Instance.OnSeverMsg += onSeverMsg;
				_inited = true;
				// Passing false starts the first heartbeat loop right after subscribing.
				OnApplicationPause(false);
				yield break;
			}
			yield return new WaitForSeconds(3f);
		}
	}

	private void onSeverMsg(CsInfo info)
	{
		switch (info.cmd)
		{
		case CmdID.RspHeart:
			if (info.ext_info1.rsp_heart.revert != 0)
			{
				LoginService.Instance.serverTime = info.ext_info1.rsp_heart.revert;
			}
			if (info.ext_info1.rsp_heart.sys_reward != null)
			{
				LoginService.Instance.loginInfo.home_user_data.sys_reward = info.ext_info1.rsp_heart.sys_reward;
			}
			LoginService.Instance.dispatchEvent("ON_HEART");
			_lastRevieveHeartBeatTime = Time.time;
			break;
		}
	}

	private void OnApplicationPause(bool paused)
	{
		if (_cor != null)
		{
			// Stopped first, so repeated resumes never leave two sender loops running.
			StopCoroutine(_cor);
		}
		if (paused)
		{
			_lastRevieveHeartBeatTime = 0f;
		}
		else
		{
			_cor = StartCoroutine(tick());
		}
	}

	private IEnumerator tick()
	{
		while (true)
		{
			yield return new WaitForSeconds(30f);
			if (SocketWrapper.Instance.isConnected && LoginService.Instance.loginInfo != null)
			{
				CmdReqHeart re = new CmdReqHeart();
				CsInfo info = new CsInfo();
				info.cmd = CmdID.ReqHeart;
				info.ext_info1 = new CsExtInfo1();
				info.ext_info1.req_heart = re;
				SocketWrapper.Instance.SendData(info);
			}
			if (SocketWrapperChat.hasInstance && SocketWrapperChat.Instance.isConnected && LoginService.Instance.loginInfo != null)
			{
				chat.CSChatInfo info2 = new chat.CSChatInfo();
				info2.cmd = chat.ChatCmdID.ReqChatHeart;
				info2.req_heart = new chat.CmdReqHeartBeat();
				SocketWrapperChat.Instance.SendData(info2);
			}
		}
	}
}
