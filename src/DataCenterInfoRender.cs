/*
 * Shows one data-center row from a string array: entries 0, 1 and 2 go to the Lv, Cd and Ms
 * panels, in that order.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class DataCenterInfoRender : ARender {
	public DataCenterInfoRender() {
	}

	protected override void refreshView () {

		if(data is Array)
		{
			string[] strList = new string[4];
			strList = this.data as string[];
			transform.Find("LvPanel/Text").GetComponent<Text>().text = strList[0];
			transform.Find("CdPanel/Text").GetComponent<Text>().text = strList[1];
			transform.Find("MsPanel/Text").GetComponent<Text>().text = strList[2];
		}

	}
	
}
