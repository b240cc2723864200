/*
 * A confirmation dialog for handing alliance leadership to a member. data is a string array: index
 * 0 is the name, 1 the head icon suffix, and 2 the member id parsed as an int. onBtn sends
 * reqChangeLeader only when the typed text equals the name. On AL_LEADER_CHANGE, changeSuccess
 * writes the event's id into union_boss and closes.
 */
using UnityEngine;
using UnityEngine.UI;

public class ALChangeLeaderAlertView : MonoBehaviour {
	private string[] _data;
	
	public static ALChangeLeaderAlertView create() {
		
		GameObject myPrefab= Resources.Load<GameObject>("ui/alliance/alliancemanage/ALChangeLeaderAlertView") as GameObject;
		GameObject obj=Instantiate(myPrefab)as GameObject;
		return obj.GetComponent<ALChangeLeaderAlertView>();
	}	
	
	void Start() {
		ALManageService.instance.addEventListener(ALManageService.AL_LEADER_CHANGE,changeSuccess);
	}
	public string[] data {
		get {
			return _data;
		}
		// Setting data schedules a refresh, so the name and icon appear after the caller assigns
		// the array.
		set {
			_data = value;
			
			/* 延迟执行刷新界面 */
			CancelInvoke ("refreshView");
			Invoke ("refreshView", 0.015f);
		}
	}	
	void OnDestroy() {
		ALManageService.instance.removeEventListener(ALManageService.AL_LEADER_CHANGE,changeSuccess);
	}
	void refreshView() {

		transform.Find("alert/content/Panel_1/ALCLAVNameTxt").GetComponent<Text>().text = data[0];

		transform.Find("alert/content/Panel_1/Image").GetComponent<Image>().sprite = TResources.loadSprite("icon/head/" + data[1]);

	}
	public void cancelBtn(){
		Destroy(this.gameObject);
	}
	public void onBtn(){
		string str = string.Empty;
		str = transform.Find("alert/content/Panel_3/InputField").GetComponent<InputField>().text;
		// The match is an exact, case-sensitive string comparison; on a mismatch an alert is shown
		// and the dialog stays open.
		if(str == data[0]){
			ALManageService.instance.reqChangeLeader(int.Parse(data[2]));
		}
		else{
			Alert.Show(null, LM.getText("com@wrongName"));
		}
	}
	
	void changeSuccess(TEvent e){
		Alert.Show(null, LM.getText("com@changeSuccess"));
		// The event data is unboxed as an int, so any other payload type throws here.
		int newLeaderId = (int)e.data;
		LoginService.Instance.loginInfo.union_data.union_boss = newLeaderId;
		Destroy (this.gameObject);
	}
}
