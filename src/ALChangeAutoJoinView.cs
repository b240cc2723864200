/*
 * Shows and toggles the alliance's open_flag with a slider and a button sprite. Awake copies the
 * cached flag into the slider and initValue and picks the sprite. A slider change that differs
 * from initValue sends reqChangeOpenUnion. When ALManageService dispatches ALCAJ_CHANGE_SUCCESS,
 * changeFlag flips the cached flag, swaps the sprite and resets initValue to the slider. Start
 * registers that listener and OnDestroy removes it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ALChangeAutoJoinView : MonoBehaviour {
	/// <summary>
	/// openS is shown while the flag is not 1 and closeS while it is 1; Awake and changeFlag both
	/// use this mapping.
	/// </summary>
	public Sprite openS,closeS;
	/* 初始值，判断联盟是否改变 */
	private float initValue;
	/* slider */
	private Slider slider;
	public static ALChangeAutoJoinView create() {
		GameObject myPrefab=Resources.Load<GameObject>("ui/alliance/alliancemanage/ALChangeAutoJoinView") as GameObject;
		GameObject obj=Instantiate(myPrefab)as GameObject;
		return obj.GetComponent<ALChangeAutoJoinView>();
	}
	
	void Awake() {
		slider = transform.Find("Panel/content/Slider").GetComponent<Slider>();
		initValue = LoginService.Instance.loginInfo.union_data.open_flag;
		slider.value = LoginService.Instance.loginInfo.union_data.open_flag;
		// A flag of 1 selects closeS; any other value, including 0, selects openS.
		if(initValue==1){
			transform.Find("Panel/content/Button").GetComponent<Image>().sprite = closeS;
		}
		else{
			transform.Find("Panel/content/Button").GetComponent<Image>().sprite = openS;
		}
	}
	void Start() {
		/* 设置主标题文字 */
		(this.GetTText("ViewTopUI/nameTxt")).setText("com@autoJoin");
		/* 登记界面回调 */
		ALManageService.instance.addEventListener(ALManageService.ALCAJ_CHANGE_SUCCESS,changeFlag);
		/* 延迟执行刷新界面 */
		CancelInvoke ("refreshView");
		Invoke ("refreshView", 0.015f);
	
	}
	void refreshView() {
		
		
		
	}
	void OnDestroy() {
		ALManageService.instance.removeEventListener(ALManageService.ALCAJ_CHANGE_SUCCESS,changeFlag);
	}
	void changeFlag(TEvent e){
		// The cached flag is toggled locally rather than read from the event, so each success
		// event flips it exactly once.
		if(LoginService.Instance.loginInfo.union_data.open_flag==1){
			LoginService.Instance.loginInfo.union_data.open_flag=0;
			transform.Find("Panel/content/Button").GetComponent<Image>().sprite = openS;
		}
		else{
			LoginService.Instance.loginInfo.union_data.open_flag=1;
			transform.Find("Panel/content/Button").GetComponent<Image>().sprite = closeS;
		}
		// Syncing initValue to the slider means a later change event with this same value sends no
		// request.
		initValue = slider.value;
		Alert.Show(null, LM.getText("com@changeSuccess"));
	}
	
	/* 值改变 */
	public void whenValueChange(){
		// Only a value that differs from the last confirmed flag sends a request.
		if(slider.value == initValue){
			return;
		}
		ALManageService.instance.reqChangeOpenUnion();
		DebugUtil.Log("ValueChange");
	}
	
	/* 点slider */
	public void clickSlider() {
		// Tapping flips the slider between 0 and 1; any nonzero value goes to 0.
		if(slider.value == 0) {
			slider.value = 1;
		}
		else {
			slider.value = 0;
		}
	}
}
