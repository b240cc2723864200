/*
 * Detail window listing every information-center level. create instantiates the prefab, initView
 * sets the back target and the building, and setting data schedules refreshView. refreshView shows
 * the building's description and feeds all InfoCenterVOs to the SimpleVList.
 */
using UnityEngine;
using UnityEngine.UI;

public class InfoCenterInfoView : MonoBehaviour {

	public static InfoCenterInfoView create()
	{
		GameObject objRes = Resources.Load<GameObject>("ui/building/InfoCenterInfoView");
		GameObject obj = Instantiate(objRes) as GameObject;
		return obj.GetComponent<InfoCenterInfoView>();
	}

	private BuildingVO _data;

	public void initView(BuildingVO dvo, GameObject preView = null)
	{
		GetComponent<PreView>().preView = preView;
		data = dvo;
	}

	public BuildingVO data
	{
		get { return _data; }
		set {
			_data = value;
			// Repeated sets within 0.015 s collapse into one refreshView.
			CancelInvoke("refreshView");
			Invoke("refreshView", 0.015f);
		}
	}

	void Start () {
		
	}

	private void refreshView()
	{
        this.GetTUI<Text>("MoreInformation/mask/totalList/prisonDetailList/DescriptionTxt").text = BuildingDescProxy.instance.getBuildingDescVOByID(data.advancedVO.id).funcdesc;
        SimpleVList list = transform.Find("MoreInformation/mask/totalList/prisonDetailList").GetComponent<SimpleVList>();
		// The list is the same for every building; only the description depends on data.
		System.Collections.Generic.List<InfoCenterVO> infolist = InfoCenterProxy.instance.getInfoCenterVOList();
		list.dataProvider = DataProviderUtil.getDataProvier(infolist);
	}
	
	//关闭按键
	public void closeBtn()
	{
		Destroy(this.gameObject);
	}

	void OnDestroy()
	{
	}

}
