/*
 * Shows the alliance's current logo and opens the logo picker. refreshView loads the sprite from
 * icon/alliance/slogan/ by union_pic, or by 1000 when union_pic is 0. scanBtn creates
 * ALChangeImg2ndView and sets its PreView.preView to this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class ALChangeImg1stView : MonoBehaviour {

	public static ALChangeImg1stView create() {
		GameObject myPrefab=Resources.Load<GameObject>("ui/alliance/alliancemanage/ALChangeImg1stView") as GameObject;
		GameObject obj=Instantiate(myPrefab)as GameObject;
		return obj.GetComponent<ALChangeImg1stView>();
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
		int urlId = 0;
		// A union_pic of 0 is treated as unset and replaced by 1000.
		if(LoginService.Instance.loginInfo.union_data.union_pic != 0) {
			urlId = LoginService.Instance.loginInfo.union_data.union_pic;
		}
		else {
			urlId = 1000;
		}
		transform.Find("panel/Panel_2/Image").GetComponent<Image>().sprite = TResources.loadSprite("icon/alliance/slogan/"+urlId);
	}
	/* 点击查看 */
	public void scanBtn() {
		ALChangeImg2ndView c=ALChangeImg2ndView.create();
		c.GetComponent<PreView>().preView=gameObject;
	}
}
