/*
 * Lists logo ids for the alliance to pick from. refreshView seeds the static selected from
 * union_pic, or 1000 when it is 0, then feeds ids 1 to 12 into a SimpleVList. Clicks on item
 * renders update selected. ONBtn opens ALChangeImg3rdView with that id.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class ALChangeImg2ndView : MonoBehaviour {
	/* logo半身像的id */
	public static int selected;

	public static ALChangeImg2ndView create() {
		GameObject myPrefab=Resources.Load<GameObject>("ui/alliance/alliancemanage/ALChangeImg2ndView") as GameObject;
		GameObject obj=Instantiate(myPrefab)as GameObject;
		return obj.GetComponent<ALChangeImg2ndView>();
	}
	void Start () {
		/* 设置主标题文字 */
		(this.GetTText("ViewTopUI/nameTxt")).setText("com@Authority_14");
		
		/* 延迟执行刷新界面 */
		CancelInvoke ("refreshView");
		Invoke ("refreshView", 0.015f);
	}
	void refreshView() {
		/* 联盟logo */
		if(LoginService.Instance.loginInfo.union_data.union_pic != 0) {
			selected = LoginService.Instance.loginInfo.union_data.union_pic;
		}
		else {
			selected = 1000;
		}
		SimpleVList list =transform.Find("mask/list").GetComponent<SimpleVList>();	
		List<int> picIDs =picIDList();
		
		// selected is set before the provider is assigned, so it is already nonzero when the
		// renders check it.
		list.dataProvider=DataProviderUtil.getDataProvier(picIDs);
		
	}
	
	private List<int> picIDList() {
		List<int> result = new List<int> ();
		// The ids are the fixed range 1 through 12, in order.
		for (int i = 1; i <= 12; i ++) {
			result.Add(i);
		}
		return result;
	}
	public void ONBtn(){
		ALChangeImg3rdView c=ALChangeImg3rdView.create();
		c.GetComponent<PreView>().preView=gameObject;
		// The id is whatever selected holds at click time.
		c.id = selected;
	}
}
