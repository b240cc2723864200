/*
 * Holds one information-center level's figures and formats them for display.
 */
using UnityEngine;

//信息中心vo
public class InfoCenterVO {
	//建筑ID
	public int buildID;

	public int expBuf;

	public int expSave;

	public InfoCenterVO() {
	}

	public string expBufPercentStr
	{
		get{
			// Integer division drops the remainder before formatting: expBuf 1550 gives "15".
			return LM.getPercentText((expBuf / 100).ToString());
		}
	}

	public string expSavePercentStr
	{
		get{
			return LM.getPercentText((expSave / 100).ToString());
		}

	}

	public string buildingLevelStr
	{
		get
		{
			return BuildConfProxy.instance.getBuildAdvancedVOByID(buildID).level.ToString();
		}
	}

}
