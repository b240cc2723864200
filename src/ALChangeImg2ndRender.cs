/*
 * Renders one logo id from the picker list and records the chosen id in the static
 * ALChangeImg2ndView.selected.
 */
using UnityEngine;
using UnityEngine.UI;

public class ALChangeImg2ndRender : ARender {

	protected override void refreshView () {
		int picId = (int)data;
		transform.Find("idTxt").GetComponent<Text>().text = picId.ToString();
		transform.Find("Image").GetComponent<Image>().sprite = TResources.loadSprite("icon/alliance/slogan/"+picId,"png");
		// While selected is still 0, the first item rendered claims it; a nonzero value is left
		// alone.
		if(ALChangeImg2ndView.selected == 0) {
			ALChangeImg2ndView.selected = picId;
		}
	}

	public override void onClickRender () {
		// A click overwrites selected with this item's id, which ONBtn in ALChangeImg2ndView then
		// passes on.
		ALChangeImg2ndView.selected = (int)data;
		DebugUtil.Log("selected:" + ALChangeImg2ndView.selected);
	}

	public override void onSelect () {
		base.onSelect();
		transform.Find("selectedImg").gameObject.SetActive(true);
	}

	public override void onDisSelect () {
		base.onDisSelect();
		transform.Find("selectedImg").gameObject.SetActive(false);
	}
}
