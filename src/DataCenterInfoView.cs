/*
 * Shows a data-center building's description and a list with one row per data-center level. create
 * loads and instantiates the prefab, initView stores the back target and the building, and setting
 * data schedules refreshView. refreshView reads the description and hands the rows built by
 * getStringList to the SimpleVList.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// Definition of the DataCenterInfoView class.
/// </summary>
public class DataCenterInfoView : MonoBehaviour
{

	private Text descriptionTxt;


	public static DataCenterInfoView create()
	{
		GameObject objRes = Resources.Load<GameObject>("ui/building/information/DataCenterInfoView");
		GameObject obj = Instantiate(objRes) as GameObject;
		return obj.GetComponent<DataCenterInfoView>();
	}

	private BuildingVO _data;
	public void initView(BuildingVO d, GameObject preView = null)
	{
		
		GetComponent<PreView>().preView = preView;
		data = d;
	}
	

	void Start ()
	{
		descriptionTxt = transform.Find("MoreInformation/Description/Text").GetComponent<Text>();
	}

	/// <summary>
	/// Setting data cancels any pending refresh and schedules one 0.015 s later, so several sets in
	/// a row redraw only once.
	/// </summary>
	public BuildingVO data
	{
		get { return _data; }
		set { 
			_data = value; 
			CancelInvoke("refreshView");
			Invoke("refreshView", 0.015f);
		}
	}

	private void refreshView()
	{
		descriptionTxt.text = BuildingDescProxy.instance.getBuildingDescVOByID(data.advancedVO.id).funcdesc;
        SimpleVList prison = transform.Find("MoreInformation/Mask/list").GetComponent<SimpleVList>();
		prison.dataProvider = DataProviderUtil.getDataProvier(getStringList());
	}

	System.Collections.Generic.List<Array> getStringList()
	{
		System.Collections.Generic.List<Array> strList = new System.Collections.Generic.List<Array>();

		System.Collections.Generic.List<DataCenterVO> list = new System.Collections.Generic.List<DataCenterVO>();
		list = DataCenterProxy.instance.getDataCenterVOList();
		foreach(DataCenterVO vo in list)
		{
			string lv = BuildConfProxy.instance.getBuildAdvancedVOByID(vo.buildID).level.ToString();
			string cd = (vo.marchSpeedAdd/100) + "%";
            // Each row is {level, army bonus, speed text, this building's level};
            // DataCenterInfoRender shows the first three in that order.
            strList.Add(new string[]{lv,vo.addArmyNum.ToString(),cd,this.data.advancedVO.level.ToString()});
		}

		return strList;
	}

	//关闭按键
	public void closeBtn()
	{
		GetComponent<PreView>().isBack = true;
		Destroy(this.gameObject);
	}



}
