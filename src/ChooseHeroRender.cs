/*
 * Click handler that stores renderSkillPos in GemEquipmentSession.instance.chooseHeroRenderPos.
 */
using UnityEngine;

public class ChooseHeroRender : ARender {

	public int renderSkillPos;

	public override void onClickRender () {
		GemEquipmentSession.instance.chooseHeroRenderPos=renderSkillPos;
	}
}
