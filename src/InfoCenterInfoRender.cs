/*
 * Draws one information-center row from an InfoCenterVO: the building level and the two experience
 * percentages, taken from the VO's formatted properties. Any other data type leaves the row
 * unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class InfoCenterInfoRender : ARender
{
	public Sprite nBG;

	public Sprite cBG;

	public InfoCenterInfoRender ()
	{
	}

	protected override void refreshView ()
	{
		if (data is InfoCenterVO) {
			InfoCenterVO vo = data as InfoCenterVO;
			transform.Find("Lv/LvTxt").GetComponent<Text>().text = vo.buildingLevelStr;
			transform.Find("Benefits_1/BenefitsTxt").GetComponent<Text>().text = vo.expBufPercentStr;
			transform.Find("Benefits_2/BenefitsTxt").GetComponent<Text>().text = vo.expSavePercentStr;

			System.Collections.Generic.List<BuildingVO> uionList = BuildingService.instance.getBuildingListByType(25);
			if(uionList.Count <= 0)
			{
				return ;
			}
		
		}
	}

}
