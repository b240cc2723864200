/*
 * Compares the current alliance logo with a chosen one and confirms the change. The id setter and
 * Start both schedule refreshView. refreshView loads the current logo (union_pic, or 1000 when 0)
 * into panel_2 and the chosen id into panel_1. okBtn passes the cash check, subscribes to
 * ON_ALLIANCE_UNION_DATA_CHAGNE and sends the UNION_PIC change; updateData then confirms, sets
 * PreView.isBack and destroys the view.
 */
using UnityEngine;
using UnityEngine.UI;

public class ALChangeImg3rdView : MonoBehaviour {
	private int _id;
	public static ALChangeImg3rdView create() {
		
		GameObject myPrefab=Resources.Load<GameObject>("ui/alliance/alliancemanage/ALChangeImg3rdView") as GameObject;
		GameObject obj=Instantiate(myPrefab)as GameObject;
		return obj.GetComponent<ALChangeImg3rdView>();
	}		
	public int id{
		get{
			return _id;
		}
		set{
			_id = value;
			/* 延迟执行刷新界面 */
			CancelInvoke ("refreshView");
			Invoke ("refreshView", 0.015f);
		}
	}
	void Start () {
		/* 设置主标题文字 */
		(this.GetTText("ViewTopUI/nameTxt")).setText("com@Authority_14");
		
		/* 延迟执行刷新界面 */
		CancelInvoke ("refreshView");
		Invoke ("refreshView", 0.015f);
	}
	
	void OnDestroy() {	
		LoginService.Instance.removeEventListener(LoginService.ON_ALLIANCE_UNION_DATA_CHAGNE,updateData);
	}
	void refreshView() {
		/* 联盟logo */
		int urlId = 0;
		if(LoginService.Instance.loginInfo.union_data.union_pic != 0) {
			urlId = LoginService.Instance.loginInfo.union_data.union_pic;
		}
		else {
			urlId = 1000;
		}
		transform.Find("mask/totalList/panel_2/Panel_2/Image").GetComponent<Image>().sprite = TResources.loadSprite("icon/alliance/slogan/"+urlId,"png");
		transform.Find("mask/totalList/panel_1/Panel_2/Image").GetComponent<Image>().sprite = TResources.loadSprite("icon/alliance/slogan/"+id,"png");
	
	}
	/* 保持原样 */
	public void keepOriginal(){
		// isBack is set before Destroy on both the keep path and the success path.
		GetComponent<PreView>().isBack = true;
		Destroy(this.gameObject);
	}
	/* 确定按钮 */
	public void okBtn() {
		// When the check with 100 returns false, nothing is sent and the view stays open.
		if(!HandleOpenShopCommand.CheckCashAndGoShop(100, this.gameObject)) {
			return;
		}
		LoginService.Instance.addEventListener(LoginService.ON_ALLIANCE_UNION_DATA_CHAGNE,updateData);
		ALManageService.instance.reqChangeUnionSimpleData(UnionData_Type.UNION_PIC, id);

	}
	void updateData(TEvent e){
		Alert.Show(null, LM.getText("com@changeSuccess"));
		GetComponent<PreView>().isBack = true;
		Destroy(this.gameObject);
	}

}
