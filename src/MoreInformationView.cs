/*
 * A popup loaded from a Resources prefab that lists every resource-building record sharing the
 * shown building's type. Setting data schedules a delayed refreshView. That method fills the list
 * and the header texts, then picks one of four sprites for the per-hour and capacity icons by
 * type. The popup closes by destroying its own GameObject.
 */
using data;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MoreInformationView : MonoBehaviour
{
	public Sprite spriteS1;
	public Sprite spriteS2;
	public Sprite spriteS3;
	public Sprite spriteS4;

	private BuildingVO _data;

	public static MoreInformationView create()
	{
		GameObject pView = Resources.Load<GameObject>("ui/building/resourceBuilding/MoreInformationView");
		GameObject pInstance = Instantiate(pView) as GameObject;
		return pInstance.GetComponent<MoreInformationView>();
	}

	
	public BuildingVO data
	{
		get
		{
			return _data;
		}
		set
		{
			_data = value;

			// Cancelling first means several assignments close together lead to a single refresh,
			// 0.015 seconds after the last one.
			CancelInvoke("refreshView");
			Invoke("refreshView", 0.015f);
		}
	}

	void refreshView()
	{
		//information
		SimpleVList listull = transform.Find("MoreInformation/mask/list").GetComponent<SimpleVList>();
		// The building's own record only supplies the type; the list shows all records of that
		// type, not just this building.
		List<ResocBuildDataVO> _list=getRBDVOListByType(ResocBuildDataProxy.instance.getRBDVOByBuildID(data.advancedVO.id).type);
		listull.dataProvider = DataProviderUtil.getDataProvier(_list);

		//head
        transform.FindChild("MoreInformation/Head/Text").GetComponent<Text>().text = data.advancedVO.name;
        transform.FindChild("MoreInformation/mask/list/head/DescriptionTxt").GetComponent<Text>().text = BuildingDescProxy.instance.getBuildingDescVOByID(data.advancedVO.id).funcdesc;
        transform.FindChild("MoreInformation/mask/list/head/Details/DetailsTxt").GetComponent<Text>().text = data.advancedVO.name + LM.getText("com@Details");
		// The type is looked up again here; a type outside 1 to 4 leaves both icons with whatever
		// sprite the prefab holds.
		switch (ResocBuildDataProxy.instance.getRBDVOByBuildID(data.advancedVO.id).type)
		{
			//food
			case 1:
                transform.FindChild("MoreInformation/mask/list/head/InformationRenderHead/PerHour/InformationRenderImg").GetComponent<Image>().sprite = spriteS1;
                transform.FindChild("MoreInformation/mask/list/head/InformationRenderHead/Capacity/InformationRenderImg").GetComponent<Image>().sprite = spriteS1;
				break;
			
			//wood
			case 2:
                transform.FindChild("MoreInformation/mask/list/head/InformationRenderHead/PerHour/InformationRenderImg").GetComponent<Image>().sprite = spriteS2;
                transform.FindChild("MoreInformation/mask/list/head/InformationRenderHead/Capacity/InformationRenderImg").GetComponent<Image>().sprite = spriteS2;
				break;
			
			//ore
			case 3:
                transform.FindChild("MoreInformation/mask/list/head/InformationRenderHead/PerHour/InformationRenderImg").GetComponent<Image>().sprite = spriteS3;
                transform.FindChild("MoreInformation/mask/list/head/InformationRenderHead/Capacity/InformationRenderImg").GetComponent<Image>().sprite = spriteS3;
				break;
			
			//stone
			case 4:
                transform.FindChild("MoreInformation/mask/list/head/InformationRenderHead/PerHour/InformationRenderImg").GetComponent<Image>().sprite = spriteS4;
                transform.FindChild("MoreInformation/mask/list/head/InformationRenderHead/Capacity/InformationRenderImg").GetComponent<Image>().sprite = spriteS4;
				break;
		}
	}

	/// <summary>
	/// The new list is replaced at once by the proxy's result, so callers get whatever that lookup
	/// returns.
	/// </summary>
	public List<ResocBuildDataVO> getRBDVOListByType(int type)
	{
		List<ResocBuildDataVO> list = new List<ResocBuildDataVO>();
		list = ResocBuildDataProxy.instance.getRBDVOListByBuildType(type);
		return list;
	}

    /// <summary>
    /// Wired as the close button handler; destroying the GameObject removes the whole popup.
    /// </summary>
    public void closeBtnOnClick()
    {
        Destroy(this.gameObject);
    }
}
