/*
 * Edits the alliance description. refreshView fills the input field from the cached desc, and
 * inputValueChange shows the remaining characters out of 500. okBtn sends the new text and
 * subscribes to ON_ALLIANCE_UNION_DATA_CHAGNE, so updateData can confirm and close the view.
 * OnDestroy removes that listener.
 */
using UnityEngine;
using UnityEngine.UI;
public class ALChangeDetailsView : MonoBehaviour {
	public static ALChangeDetailsView create() {
		
		GameObject myPrefab=Resources.Load<GameObject>("ui/alliance/alliancemanage/ALChangeDetailsView") as GameObject;
		GameObject obj=Instantiate(myPrefab)as GameObject;
		return obj.GetComponent<ALChangeDetailsView>();
	}		

	
	void Start () {
		/* 设置主标题文字 */
		(this.GetTText("ViewTopUI/nameTxt")).setText("com@Authority_12");
		/* 延迟执行刷新界面 */
		CancelInvoke ("refreshView");
		Invoke ("refreshView", 0.015f);	
	}	
	void refreshView() {
		transform.Find("panel/Panel_2/InputField").GetComponent<InputField>().text = LoginService.Instance.loginInfo.union_data.desc;

	}
	
	void OnDestroy() {	
		LoginService.Instance.removeEventListener(LoginService.ON_ALLIANCE_UNION_DATA_CHAGNE,updateData);
	}

	public void inputValueChange(){

		// Remaining count is 500 minus the current length; for example, 120 typed characters show
		// "380 / 500".
		int len = 500 - transform.Find("panel/Panel_2/InputField").GetComponent<InputField>().text.Length;
		transform.Find("panel/Panel_2/Text").GetComponent<Text>().text = len+" / 500";
	}
	/* 确定按钮 */
	public void okBtn() {
		/* 获取编辑框的值 */
		string newDesc = LoginService.Instance.loginInfo.union_data.desc;
		newDesc = transform.Find("panel/Panel_2/InputField").GetComponent<InputField>().text;
		/* 请求修改 */
		LoginService.Instance.addEventListener(LoginService.ON_ALLIANCE_UNION_DATA_CHAGNE,updateData);
		uint reqId = ALManageService.instance.reqChangeUnionSimpleData(UnionData_Type.UNION_DESC, newDesc);
		// The loading state is bound to the request id returned by the send and shown on the OK
		// button.
		ButtonLoading.show(reqId, transform.Find("panel/Panel/OKBtn").GetComponent<Button>(),null);

	}

	void updateData(TEvent e){
		Alert.Show(null, LM.getText("com@changeSuccess"));
		Destroy(this.gameObject);
	}
	public void cancelBtn(){
		Destroy(this.gameObject);
	}
}
