/*
 * Fills one benefit row from either a HackBaseVO, showing its level and a localized line built
 * from its reduce time, or a string array holding the level text and a text key.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class BenefitsRender : ARender {
	public BenefitsRender() {
	}

	protected override void refreshView () {
		if (data is HackBaseVO) {
			HackBaseVO vo = data as HackBaseVO;
			transform.Find("Lv/LvTxt").GetComponent<Text>().text = vo.level.ToString();

            LM.setText(transform.Find("BenefitTxt").GetComponent<Text>(), "com@hackBaseInfoRender",vo.strReducetime);
        }
		else if(data is Array)
		{
			string[] strList = new string[2];
			// Entry 0 is the level text; entry 1 is passed to LM.setText as the text key, shown
			// under Panel/.
			strList = this.data as string[];
			transform.Find("Lv/LvTxt").GetComponent<Text>().text = strList[0];
			LM.setText(transform.Find("Panel/BenefitTxt").GetComponent<Text>(),strList[1]);

		}

	}
    
}
