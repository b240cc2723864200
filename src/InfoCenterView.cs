/*
 * Main information-center window: it shows the building header, its tips text and two experience
 * percentages, and opens InfoCenterInfoView for the per-level list. It listens for ON_BUILD_UPDATE
 * from Start until OnDestroy, and reloads data when an update is for the building it shows.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Definition of the InfoCenterView class.
/// </summary>
public class InfoCenterView : MonoBehaviour
{

    private Text detailTxt;
	private Text txt_1;
	private Text txt_2;

	public static InfoCenterView create()
	{
		GameObject objRes = Resources.Load<GameObject>("ui/building/InfoCenterView");
		GameObject obj = Instantiate(objRes) as GameObject;
		return obj.GetComponent<InfoCenterView>();
	}

	void Start ()
	{
		//添加建筑状态改变的监听
		BuildingService.instance.addEventListener("ON_BUILD_UPDATE", onBuildUpdate);
		LM.setText (transform.Find ("ViewTopUI/nameTxt").GetComponent<Text> (), "com@InfoCenter");
		detailTxt = transform.Find ("Panel/Text").GetComponent<Text> ();
		txt_1 = transform.Find ("Panel/Panel/Panel_1/Text_2").GetComponent<Text> ();
		txt_2 = transform.Find ("Panel/Panel/Panel_2/Text_2").GetComponent<Text> ();
	}
	
	private void onBuildUpdate(TEvent e)
	{
		data.BuildingBaseInfo binfo = e.data as data.BuildingBaseInfo;
		
		if(binfo != null)
		{
			// Both pos and inst must match, so updates to other buildings are ignored.
			if(binfo.pos == data.baseInfo.pos && binfo.inst == data.baseInfo.inst)
			{
				data = BuildingService.instance.getBuildingVOByPos(binfo.pos);
				
			}
		}
	}

	private BuildingVO _data;

	public BuildingVO data
	{
		get { return _data; }
		set {
			_data = value;
			
			// The header updates at once; the rest waits for the deferred refreshView.
			transform.Find ("BuildingHeadView").GetComponent<BuildingHeadView> ().data = value;
			
			CancelInvoke ("refreshView");
			Invoke ("refreshView", 0.015f);
		}
	}

	private void refreshView()
	{
        detailTxt.text =BuildingDescProxy .instance.getBuildingDescVOByID(data.advancedVO.id).functips;
        
        // The VO is looked up by the advanced config ID; txt_1 gets the save percentage and txt_2
        // the buff percentage.
        InfoCenterVO vo = InfoCenterProxy.instance.getInfoCenterVOByBuildID(data.advancedVO.id);
		txt_1.text = vo.expSavePercentStr;
		txt_2.text = vo.expBufPercentStr;
	}

	public void infoBtn()
	{
		InfoCenterInfoView.create().initView(data);
	}

	void OnDestroy()
	{
		BuildingService.instance.removeEventListener("ON_BUILD_UPDATE", onBuildUpdate);
	}
}
