/*
 * Reads resource amounts and names by ID and turns amounts into short strings with a K, M, G or T
 * suffix. GetFormated scales the number, formats it with two decimals and trims it to at most four
 * characters.
 */
using System;
using UnityEngine;

public class UserResourceUtil
{
	/// <summary>
	/// Slots 0 to 3 are the unit suffixes, slot 4 is the number format and slot 5 is the separator
	/// searched for when trimming.
	/// </summary>
	private static string[] g_arrCellArr = new string[]
	{
		"K",
		"M",
		"G",
		"T",
		"0.00",
		"."
	};
	public static string GetResourceName(int nID)
	{
		return LM.getText("com@ResourceName" + nID.ToString());
	}
	public static ulong GetResourceValue(int nID)
	{
		ulong result = 0uL;
		result = LoginService.Instance.getSourceNum(nID);
		return result;
	}
	public static string GetResourceValueForShort(int nID)
	{
		return UserResourceUtil.GetFormated(UserResourceUtil.GetResourceValue(nID));
	}
	public static string GetFormated(int nValue)
	{
		// A negative value wraps to a huge ulong and takes the T branch.
		return UserResourceUtil.GetFormated((ulong)nValue);
	}
	public static string GetFormated(ulong uValue)
	{
		string strUnit = string.Empty;
		string strValue = string.Empty;
		if (uValue < 1000uL)
		{
			strValue = uValue.ToString();
		}
		else
		{
			if (uValue < 1000000uL)
			{
				strUnit = UserResourceUtil.g_arrCellArr[0];
				float fValue = (float)uValue * 0.001f;
				strValue = fValue.ToString(UserResourceUtil.g_arrCellArr[4]);
			}
			else
			{
				if (uValue < 1000000000uL)
				{
					strUnit = UserResourceUtil.g_arrCellArr[1];
					float fValue = (float)uValue * 1E-06f;
					strValue = fValue.ToString(UserResourceUtil.g_arrCellArr[4]);
				}
				else
				{
					if (uValue < 1000000000000uL)
					{
						strUnit = UserResourceUtil.g_arrCellArr[2];
						float fValue = (float)uValue * 1E-09f;
						strValue = fValue.ToString(UserResourceUtil.g_arrCellArr[4]);
					}
					else
					{
						strUnit = UserResourceUtil.g_arrCellArr[3];
						strValue = ((float)uValue * 1E-12f).ToString(UserResourceUtil.g_arrCellArr[4]);
					}
				}
			}
		}
		int nDotIndex = strValue.IndexOf(UserResourceUtil.g_arrCellArr[5]);
		// For example, 12345 gives "12.35" with the dot at 2, so 4 characters remain and the
		// result is "12.3K". 123456 gives "123.46", so 3 remain: "123K". With no "." the index is
		// -1 and 3 are kept.
		int nLength = (nDotIndex <= 2 && nDotIndex >= 0) ? 4 : 3;
		if (strValue.Length >= 5)
		{
			strValue = strValue.Substring(0, nLength);
		}
		return strValue + strUnit;
	}
}
