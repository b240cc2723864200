/*
 * Shows the city boss panel using the shared CityMonsterView prefab. create turns this component
 * on and turns CityMonsterView off. Start destroys the panel when the current boss layer has no
 * config. Otherwise refreshView hides the regular-monster widgets and shows the boss award panel
 * and button. It then fills in the names, the hp bar, the hero status and the awards for the
 * previous and current layers. The atk and rank handlers open the troop view or the ranking view
 * and then destroy the panel after a short delay.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CityBossMonsterView : MonoBehaviour {

	/// <summary>
	/// Read from CityMonsterService on every access, so it always reflects the service's current
	/// boss info.
	/// </summary>
	public data.MonsterBossInfo data {
		
		get{ return CityMonsterService.instance.monsterBossData; }
	}



	public static CityBossMonsterView create(){

		GameObject view = Resources.Load<GameObject>("ui/building/mf/CityMonsterView");
		GameObject instance = Instantiate(view) as GameObject;

		// Both scripts sit on the same prefab, and these two toggles decide which one drives it.
		instance.GetComponent<CityBossMonsterView>().enabled = true;
		instance.GetComponent<CityMonsterView>().enabled = false;

		return instance.GetComponent<CityBossMonsterView>();
	}

	void Start() {

		if(CityMonsterBossProxy.instance.getMonsterBossByID(data.layer) == null)
		{

			Destroy(gameObject);
			return;
		}

		refreshView();
	}


	private void updateView(){
		
		transform.Find("Panel/mask/content/Panel/Panel").gameObject.SetActive(false);
		transform.Find("Panel/mask/content/Panel/Text").gameObject.SetActive(false);
		transform.Find("Panel/mask/content/btns/atkBtn1").gameObject.SetActive(false);
		transform.Find("Panel/mask/content/Panel/list").gameObject.SetActive(false);

		transform.Find("Panel/mask/content/Panel/bossAwardPanel").gameObject.SetActive(true);
		transform.Find("Panel/mask/content/btns/bossBtn").gameObject.SetActive(true);
	}

	private void refreshView(){

		updateView();

		int monsterResID	= CityMonsterBossProxy.instance.getMonsterBossByID(data.layer).monsterResID;
		MonsterVO monsterVO	= new MonsterVO();

		monsterVO.resID		= monsterResID;

		string name		= CityMonsterBossProxy.instance.getMonsterBossByID(data.layer).name;

		this.GetTText("Panel/nameTxt").text	= LM.getText("com@attack:", name);
		this.GetTText("Panel/mask/content/Panel/infoPanel/nameTxt2").text	= name;
		this.GetTText("Panel/mask/content/Panel/infoPanel/lvTxt2").text		= LM.getText("com@buildLv", data.layer);
		if(TInstanceWithEventDispatcher<HeroService>.GetInstance.heroInfo != null){
			this.GetTText("Panel/mask/content/Panel/infoPanel/nameTxt1").text	= TInstanceWithEventDispatcher<HeroService>.GetInstance.heroInfo.hero_name;
			this.GetTText("Panel/mask/content/Panel/infoPanel/lvTxt1").text		= LM.getText("com@buildLv", TInstanceWithEventDispatcher<HeroService>.GetInstance.heroInfo.hero_level.ToString());
			this.GetTImage("Panel/mask/content/Panel/infoPanel/icon1/Image").sprite	= TResources.loadSprite("icon/hero/head/" + TInstanceWithEventDispatcher<HeroService>.GetInstance.heroInfo.hero_id, "png");
		}
		this.GetTImage("Panel/mask/content/Panel/infoPanel/icon2/Image").sprite	= TResources.loadSprite(monsterVO.icon, "png");

		// Hp values come from the login boss info, while the layer comes from the
		// CityMonsterService data.
		data.MonsterBossInfo bossInfo	= LoginService.Instance.loginInfo.home_user_data.monster_boss_info;
		ulong hp		= bossInfo.left_hp;
		// Fraction of hp left; for example, left_hp 2500 of hp 10000 gives 0.25.
		this.GetTSlider("Panel/mask/content/Panel/infoPanel/TProgressBar").value	= (float)hp * 1.0f / (float)bossInfo.hp;

		string str			= (((float)hp * 1.0f) / (float)bossInfo.hp * 100f).ToString("0.00");
		// 25 formats as "25.00" and becomes "25", but 12.5 formats as "12.50" and stays unchanged
		// because only ".00" is stripped.
		str = str.Replace(".00",string.Empty);

		this.GetTText("Panel/mask/content/Panel/infoPanel/TProgressBar/lifeTxt").text = LM.getText("com@hp:", str + "%");

		// Battle is allowed only when hero info exists and its status is 0. Otherwise the boss
		// button is disabled and noHeroTxt shows a text keyed by the status, such as
		// "com@heroStatus2".
		bool allowBattle	= TInstanceWithEventDispatcher<HeroService>.GetInstance.heroInfo != null && TInstanceWithEventDispatcher<HeroService>.GetInstance.heroInfo.status == 0;

		transform.Find("Panel/mask/content/btns/bossBtn").GetComponent<Button>().interactable = allowBattle;
		transform.Find("Panel/mask/content/btns/noHeroTxt").gameObject.SetActive(!allowBattle);
		if(!allowBattle && TInstanceWithEventDispatcher<HeroService>.GetInstance.heroInfo != null){

			transform.Find("Panel/mask/content/btns/noHeroTxt").GetComponent<Text>().text = LM.getText("com@heroStatus"+ TInstanceWithEventDispatcher<HeroService>.GetInstance.heroInfo.status);
		}

		#region 
		// Awards of the previous layer. At layer 1 this looks up layer 0, and both the block and
		// the arrow are hidden because layer - 1 >= 1 fails. Each reward row is hidden when its
		// amount is zero.
		Transform award1	= transform.Find("Panel/mask/content/Panel/bossAwardPanel/award1");
		award1.transform.Find("txtBg/Text").GetComponent<Text>().text= LM.getText("com@layerAward:", data.layer - 1);
		CityMonsterBossVO awardVO = CityMonsterBossProxy.instance.getMonsterBossByID(data.layer -1);
		if(awardVO != null){

			award1.transform.Find("renders/a0").gameObject.SetActive(awardVO.awardSilver == 0 ? false : true);
			award1.transform.Find("renders/a0/Text").GetComponent<Text>().text = LM.getText("com@sliverOut", awardVO.awardSilver);

			award1.transform.Find("renders/a1").gameObject.SetActive(awardVO.awardOil == 0 ? false : true);
			award1.transform.Find("renders/a1/Text").GetComponent<Text>().text = LM.getText("com@fuelOut", awardVO.awardOil);
		
			award1.transform.Find("renders/a2").gameObject.SetActive(awardVO.awardCash == 0 ? false : true);
			award1.transform.Find("renders/a2/Text").GetComponent<Text>().text = LM.getText("com@cashAdd:", awardVO.awardCash);
		
			award1.transform.Find("renders/a3").gameObject.SetActive(awardVO.skillPoint == 0 ? false : true);
			award1.transform.Find("renders/a3/Text").GetComponent<Text>().text = LM.getText("com@workPoint:", awardVO.skillPoint);
		
		}
		award1.gameObject.SetActive(data.layer -1 >= 1 ? true : false);
		transform.Find ("Panel/mask/content/Panel/bossAwardPanel/arrow").gameObject.SetActive(data.layer -1 >= 1 ? true : false);
		#endregion

		#region 
		Transform award2	= transform.Find("Panel/mask/content/Panel/bossAwardPanel/award2");
		award2.transform.Find("txtBg/Text").GetComponent<Text>().text= LM.getText("com@layerAward:", data.layer);
		// No null check here, because Start has already confirmed that the current layer has a
		// config.
		awardVO = CityMonsterBossProxy.instance.getMonsterBossByID(data.layer);
		
		award2.transform.Find("renders/a0").gameObject.SetActive(awardVO.awardSilver == 0 ? false : true);
		award2.transform.Find("renders/a0/Text").GetComponent<Text>().text = LM.getText("com@sliverOut", awardVO.awardSilver);
		
		award2.transform.Find("renders/a1").gameObject.SetActive(awardVO.awardOil == 0 ? false : true);
		award2.transform.Find("renders/a1/Text").GetComponent<Text>().text = LM.getText("com@fuelOut", awardVO.awardOil);
		
		award2.transform.Find("renders/a2").gameObject.SetActive(awardVO.awardCash == 0 ? false : true);
		award2.transform.Find("renders/a2/Text").GetComponent<Text>().text = LM.getText("com@cashAdd:", awardVO.awardCash);
		
		award2.transform.Find("renders/a3").gameObject.SetActive(awardVO.skillPoint == 0 ? false : true);
		award2.transform.Find("renders/a3/Text").GetComponent<Text>().text = LM.getText("com@workPoint:", awardVO.skillPoint);


		#endregion

		#region SetAni
		MonsterVO vo			= monsterVO;
		SpriteRenderer render	= transform.Find("Panel/mask/content/Panel/infoPanel/ani").GetComponent<SpriteRenderer>();
		// The idle duration is divided by 1000 before use; for example, 800 becomes 0.8.
		render.GetComponent<RuntimeAni>().init(vo.idelSprite, vo.aniVO.numW_idel, vo.aniVO.numH_idel, vo.aniVO.totalNum_idel, vo.aniVO.duration_idel / 1000f);
		// Starts fully transparent. fadeIn adds 0.03 alpha per frame, so it reaches full opacity
		// after about 34 frames.
		render.color = new Color(1, 1, 1, 0);
		StartCoroutine(fadeIn(render));
		#endregion
	}

	IEnumerator fadeIn(SpriteRenderer _render){
		
		while (_render.color.a < 1)
		{
			Color c = _render.color;
			c.a += 0.03f;
			_render.color = c;
			yield return null;
		}
	
	}

	public void atk() {

		if (!enabled)
		{

			return;
		}
		
		// Marks the troop send as a city boss attack and opens the troop view with no target
		// position.
		BattleTroopSession.instance.reason		= SendTroopReasoinEnum.CITY_MF_BOSS;
		BattleTroopView.create().targetPos		= null;
		
		Destroy(gameObject, 0.085f);
	}

	public void rank() {

		// The ranking id comes from the "unlimited_challenge_rankid" parameter. If no ranking
		// config matches, the panel stays open and nothing happens.
		RankingListVO rankingListVO	= RankingListConfProxy.GetInstance.GetRankingListVOByID(ParamConfProxy.instance.GetIntParam("unlimited_challenge_rankid"));

		if (rankingListVO != null)
		{
			TInstanceWithEventDispatcher<SimpleInfoService>.GetInstance.Initialize();
			TInstance<RankingDetalSession>.GetInstance.pRankingListVO	= rankingListVO;
			RankingDetalView.Create().InitView(transform.root.gameObject);
			Destroy(gameObject, 0.085f);
		}
	}

	public void close(){
		
		Destroy(gameObject);
	}

	void OnDestroy() {
	}
}
