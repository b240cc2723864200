/*
 * Renders one candidate from a string array; on click it opens ALChangeLeaderAlertView with the
 * same array.
 */
using UnityEngine;
using UnityEngine.UI;

public class ALChangeLeaderRender : ARender {

	protected override void refreshView () {

		string[] s = new string[3];
		s = data as string[];
		// Index 0 gives the name and index 1 the head icon suffix.
		transform.Find("Panel/imgPanel/Image").GetComponent<Image>().sprite = TResources.loadSprite("icon/head/" + s[1]);
		transform.Find("Panel/txtPanel/Text_1").GetComponent<Text>().text = s[0];
		(transform.Find("Panel/txtPanel/Text_2").GetComponent<Text>()).setText("AllianceResourceHelpView@Text",s[3]);
	}
	
	/* 按任命 */
	public override void onClickRender () {

		// The array is passed on unchanged, so index 2 must hold the member id that the dialog
		// parses.
		ALChangeLeaderAlertView.create().data = data as string[];

	}
}
