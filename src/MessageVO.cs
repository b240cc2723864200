/*
 * Holds one message template from the config; each colour getter splits strColor on '|' and parses
 * one part, so "0.5|1|0" gives R 0.5, G 1, B 0.
 */
using System;
using UnityEngine;

public class MessageVO
{
	public int nID;

	public int nType;

	public string strFrom;

	public string strTitle;

	public string strDesc;

	public string strInfo;

	public string strColor;

	public MessageVO()
	{
	}

	public float colorR
	{
		get
		{
			return float.Parse(strColor.Split(new char[] { '|' })[0]);
		}
	}

	public float colorG
	{
		get
		{
			return float.Parse(strColor.Split(new char[] { '|' })[1]);
		}
	}

	public float colorB
	{
		get
		{
			return float.Parse(strColor.Split(new char[] { '|' })[2]);
		}
	}
}
