/*
 * Splits a delimited string into a typed list, parsing each piece as int, ulong or uint, or
 * keeping the raw text for any other T.
 */
using UnityEngine;
using System.Collections.Generic;

public class SplitToList 
{
	public static List<T> Split<T>(string strData, char cSeparator = '|')
    {

		// Unlike SplitToIntList, null is accepted here and gives an empty list.
		if(string.IsNullOrEmpty(strData)||strData==" "){
			return new List<T>();
		}
		string[] arrData=strData.Split(cSeparator);
		int nLength=arrData.Length;
		List<T> pList = new List<T>();
		for(int i=0;i<nLength;i++){
			if(arrData[i]!=string.Empty){
				if(typeof(T) == typeof(int))
				{
					// The boxing to object is what lets the parsed value cast to the generic T.
					pList.Add((T)(System.Object)int.Parse(arrData[i]));
				}
				else if (typeof(T) == typeof(ulong))
				{
					pList.Add((T)(System.Object)ulong.Parse(arrData[i]));
				}
				else if (typeof(T) == typeof(uint))
				{
					pList.Add((T)(System.Object)uint.Parse(arrData[i]));
				}
				else
				{
					// The raw piece is a string, so this cast only succeeds when T is string.
					pList.Add((T)(System.Object)arrData[i]);
				}
			}
		}
		return pList;
	}

}
