/*
 * Turns a separator-delimited string into a list of int or ulong values.
 */
using UnityEngine;
using System.Collections.Generic;

public class SplitToIntList {

	public static List<int> split(string s,char separator='|'){

		// Only the exact empty string or a single space short-circuits; null reaches Split and
		// throws.
		if(s==string.Empty||s==" "){
			return new List<int>();
		}
		string[] arr=s.Split(separator);
		int length=arr.Length;
		List<int> list=new List<int>();
		for(int i=0;i<length;i++){
			// Empty pieces are skipped, so "3||7" yields [3, 7]; a non-numeric piece makes Parse
			// throw.
			if(arr[i]!=string.Empty){
				list.Add(int.Parse(arr[i]));
			}
		}
		return list;
	}

	public static List<ulong> splitToUlong(string s,char separator='|'){
		
		if(s==string.Empty||s==" "){
			return new List<ulong>();
		}
		string[] arr=s.Split(separator);
		int length=arr.Length;
		List<ulong> list=new List<ulong>();
		for(int i=0;i<length;i++){
			if(arr[i]!=string.Empty){
				list.Add(ulong.Parse(arr[i]));
			}
		}
		return list;
	}
}
