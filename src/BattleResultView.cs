/*
 * Shows one mail's battle report inside a mail viewer. initView stores the mail and its
 * description, and setting the description schedules refreshView a moment later, so several quick
 * changes lead to a single redraw. refreshView marks the mail read and updates the save button,
 * the previous/next buttons and the page counter from MailSession. It then either hands fight_data
 * to the child BattleReportView (flag 1) or rebuilds the panels as a monster-attack report (flag
 * 2). Paging to another mail builds a new view through CreateMailViewHandle. Listeners added on
 * MailSession and MailService are removed in OnDestroy.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using data;

public class BattleResultView : MonoBehaviour
{
	/// <summary>
	/// Sprites put on the save button by refreshView: CollectImage when the mail is saved,
	/// UnCollectImage when it is not.
	/// </summary>
	public Sprite CollectImage;
	public Sprite UnCollectImage;
	
	/// <summary>
	/// Object handed in through initView. It is destroyed 0.085 s after the next LateUpdate, so the
	/// outgoing view stays up briefly while this one draws.
	/// </summary>
	private GameObject closeObj ;
	
	/// <summary>
	/// Callers follow this with initView; until then mailVO is unset, and refreshView cannot run
	/// without it.
	/// </summary>
	public static BattleResultView create()
	{
		GameObject prefab = Resources.Load<GameObject>("ui/battle/BattleResultView");
		GameObject go = Instantiate(prefab) as GameObject;
		return go.GetComponent<BattleResultView>();
	}
	
	private Button saveBtn;
	void Awake()
	{
		// The report child starts hidden. It is shown only when the data setter or
		// refreshMonsterReport fills it.
		transform.Find("BattleReportView").GetComponent<BattleReportView>().gameObject.SetActive(false);
		
		saveBtn = transform.Find("titlePanel/saveBtn").GetComponent<Button>();
	}
	
	void Start()
	{
		// Any session change schedules a redraw. The listener is removed in OnDestroy.
		TInstanceWithEventDispatcher<MailSession>.GetInstance.AddEventListener("ON_SESSION_CHANGE", OnSessionChange);
	}
	
	/// <summary>
	/// monsterName, monsterHP, monsterResid and monsterLevel are filled by refreshMonsterReport
	/// from monster or boss config before the panels are written.
	/// </summary>
	private string monsterName = string.Empty;
	private double monsterHP;
	private int monsterResid;
	private int monsterLevel;
	
	private MailVO _mailVO;
	/// <summary>
	/// Chooses the report layout. 1 passes fight_data to BattleReportView, 2 builds the monster
	/// report, and any other value changes neither.
	/// </summary>
	private int flag = 1;
	private MailDesc _mddata;
	
	private MailVO mailVO{
		set{
			_mailVO = value;
		}get{
			return _mailVO;
		}
	}
	
	/// <summary>
	/// Each assignment cancels a pending refreshView and schedules a new one 0.015 s later. The
	/// redraw therefore runs after initView has also set flag and closeObj.
	/// </summary>
	private MailDesc mddata{
		set{
			_mddata = value;
			CancelInvoke("refreshView");
			Invoke("refreshView",0.015f);
		}get{
			return _mddata;
		}
	}
	
	/// <summary>
	/// pre is stored on the PreView component so that ChangeMailVO can pass it on to the next mail
	/// view.
	/// </summary>
	public void initView(MailVO mVO, MailDesc md,int f = 1,GameObject pre = null,GameObject close = null)
	{
		transform.GetComponent<PreView> ().preView = pre;
		
		mailVO = mVO;
		
		this.flag = f;
		mddata = md;
		
		closeObj = close;
	}

	
	void LateUpdate()
	{
		if(closeObj != null)
		{
			// The field is cleared right away so the destroy is requested once, not every frame.
			Destroy(closeObj,0.085f);
			closeObj = null;
		}
	}
	
	/// <summary>
	/// Write-only property. It fills the child report and makes it visible.
	/// </summary>
	public FightData data
	{
		set
		{
			
			transform.Find("BattleReportView").GetComponent<BattleReportView>().data = value;
			transform.Find("BattleReportView").GetComponent<BattleReportView>().gameObject.SetActive(true);
		}
	}
	
	/// <summary>
	/// Example: with nIndex 3, nLoadCount 3 and nEndIndex 10, the previous button is enabled, the
	/// next button is disabled and the counter reads "3/10".
	/// </summary>
	private void refreshView()
	{
		//已读状态
		if(!mailVO.bIsReaded){
			TInstanceWithEventDispatcher<MailSession>.GetInstance.ReadMailLocal(mailVO);
		}
		//收藏
		if(mailVO.bIsSaved){
			saveBtn.GetComponent<Image>().sprite = CollectImage;
			saveBtn.interactable = false;
			
		}else{
			saveBtn.GetComponent<Image>().sprite = UnCollectImage;
		}
		
		//上一封
		if(mailVO.nIndex > 1){
			GetTUI<Button>("Panel_Top/Button_Befor").interactable = true;
		}else{
			GetTUI<Button>("Panel_Top/Button_Befor").interactable = false;
		}
		
		//下一封
		if(mailVO.nIndex < TInstanceWithEventDispatcher<MailSession>.GetInstance.nLoadCount){
			GetTUI<Button>("Panel_Top/Button_Next").interactable = true;
		}else{
			GetTUI<Button>("Panel_Top/Button_Next").interactable = false;
		}
		
		GetTUI<Text>("Panel_Top/Text").text = mailVO.nIndex +"/" +TInstanceWithEventDispatcher<MailSession>.GetInstance.nEndIndex;
		
		GetTUI<Text>("titlePanel/timeTxt").text = mailVO.strDate;
		GetTUI<Text>("titlePanel/Text_1").text = mailVO.strFromName;
		GetTUI<Text>("titlePanel/Text_2").text = mailVO.strTitle;
		
		if (flag == 1)
		{
			// For flag 1, the monster-only panels that refreshMonsterReport may have turned on are
			// hidden again.
			transform.Find("BattleReportView/mask/Panel/monsterTitlePanel").gameObject.SetActive(false);
			transform.Find("BattleReportView/mask/Panel/monsterVSPanel").gameObject.SetActive(false);
			transform.Find("BattleReportView/mask/Panel/monsterSkillPanel").gameObject.SetActive(false);
			transform.Find("BattleReportView/mask/Panel/monsterResearchPanel").gameObject.SetActive(false);
			transform.Find("BattleReportView/mask/Panel/PrizeMaterialPanel").gameObject.SetActive(false);
			data = mddata.fight_data;
		}
		else if (flag == 2)
		{
			refreshMonsterReport();
		}
	}
	
	private void OnSessionChange(TEvent pEvent)
	{
		// Uses the same 0.015 s debounce as the mddata setter, so session events arriving with a
		// new description produce one redraw.
		CancelInvoke("refreshView");
		Invoke("refreshView",0.015f);
	}
	
	public void OnNextBtnClick()
	{
		//已经是最后一封邮件
		if(mailVO.nIndex < TInstanceWithEventDispatcher<MailSession>.GetInstance.nEndIndex){
			ChangeMailVO(TInstanceWithEventDispatcher<MailSession>.GetInstance.GetMailVOByIndex(mailVO.nIndex+1));
		}
	}
	
	public void OnBeforeBtnClick()
	{
		//已经是第一封邮件
		if(mailVO.nIndex >1){
			ChangeMailVO(TInstanceWithEventDispatcher<MailSession>.GetInstance.GetMailVOByIndex(mailVO.nIndex-1));
		}
	}
	
	/// <summary>
	/// Builds the request for the target mail, carrying the stored preview object and this view's
	/// own GameObject as pCloseView.
	/// </summary>
	private void ChangeMailVO(MailVO pMailVO)
	{
		CreateMailViewData data = new CreateMailViewData();
		data.pMailVO = pMailVO;
		
		GameObject go = transform.GetComponent<PreView> ().preView;
		data.pPreView = go;
		
		data.pCloseView = transform.gameObject;
		
		CreateMailViewHandle handle = new CreateMailViewHandle();
		handle.excute(data);
	}
	
	
	public void OnSaveBtnClick()
	{
		//已收藏邮件不需要保存
		if(mailVO.bIsSaved){
			return;
		}
		
		TInstanceWithEventDispatcher<MailService>.GetInstance.SaveMail(mailVO);
	}
	
	public void OnDeleteBtnClick()
	{
		// Only the yes choice calls comfirmToDelete. The no choice has no callback.
		Alert.Show(LM.getText("com@askToDelete"),comfirmToDelete,null,null,LM.getText("com@yes"), LM.getText("com@no"));
	}
	
	private void comfirmToDelete(object o)
	{
		// The listener is added only when a delete is confirmed, so views that never asked for a
		// delete ignore delete replies.
		TInstanceWithEventDispatcher<MailService>.GetInstance.AddEventListener("ON_DELETE_MAIL_SUCCESS", OnDeleteMailSuccess);
		TInstanceWithEventDispatcher<MailService>.GetInstance.DeleteMail(mailVO);
	}
	
	private void OnDeleteMailSuccess(TEvent pEvent)
	{
		CmdRspDelMail data = pEvent.data as CmdRspDelMail;
		// Closes only when the reply's type matches this mail and its index list holds this mail's
		// nInstID, so replies about other mails leave the view open.
		if(data.type == mailVO.nType && data.index.IndexOf(mailVO.nInstID) != -1)
		{
			Destroy(gameObject);
		}
	}
	
	public void onBack(){
		
		// Flags isBack on the root's PreView, if there is one, then destroys the whole root rather
		// than just this view.
		if( transform.root.GetComponent<PreView> () != null ){
			transform.root.GetComponent<PreView> ().isBack = true;
		}
		Destroy (transform.root.gameObject);
	}
	
	/// <summary>
	/// Builds the monster-attack layout. The troop-detail buttons show only when army results
	/// exist. Monster stats come from the boss table when the description type is 12 and from the
	/// monster table otherwise.
	/// </summary>
	private void refreshMonsterReport() {
		if (mddata.monste_fight_result.army_result == null || mddata.monste_fight_result.army_result.Count <= 0) {
			transform.Find("BattleReportView/mask/Panel/monsterBtnGroup").gameObject.SetActive(false);
		} else {
			transform.Find("BattleReportView/mask/Panel/monsterBtnGroup").gameObject.SetActive(true);
		}
		transform.Find("BattleReportView").GetComponent<BattleReportView>().gameObject.SetActive(true);

		MonsteFightData fightResult = mddata.monste_fight_result;
		
		if (mddata.type == 12) {
			CityMonsterBossVO bossVO = CityMonsterBossProxy.instance.getMonsterBossByID(fightResult.monster_id);
			monsterHP = bossVO.life;
			// For type 12 the level shown in the title is the monster_id itself, not a level from
			// config.
			monsterLevel = fightResult.monster_id;
			monsterName = bossVO.name;
			monsterResid = bossVO.monsterResID;
		}
		else {
			MonsterVO vo = MonsterProxy.instance.getMonsterVOByID(fightResult.monster_id);
			monsterHP = vo.hp;
			monsterLevel = vo.level;
			monsterName = vo.name;
			monsterResid = vo.resID;
		}
		
		//重写视图
		GetTUI<Text>("titlePanel/Text_2").text = LM.getText("com@attack") + " " + monsterName;
		
		// The attack-type line is cleared, then built from the tallies below.
		Text txt = GetTUI<Text>("BattleReportView/mask/Panel/monsterVSPanel/P1/TxtPanel/Text_3");
		
		transform.Find("BattleReportView/mask/Panel/monsterTitlePanel").gameObject.SetActive(true);
		transform.Find("BattleReportView/mask/Panel/monsterVSPanel").gameObject.SetActive(true);
		transform.Find("BattleReportView/mask/Panel/monsterSkillPanel").gameObject.SetActive(true);
		transform.Find("BattleReportView/mask/Panel/monsterResearchPanel").gameObject.SetActive(true);
		transform.Find("BattleReportView/mask/Panel/PrizeMaterialPanel").gameObject.SetActive(true);
		
		transform.Find("BattleReportView/mask/Panel/title").gameObject.SetActive(false);
		transform.Find("BattleReportView/mask/Panel/source").gameObject.SetActive(false);
		transform.Find("BattleReportView/mask/Panel/players").gameObject.SetActive(false);
		transform.Find("BattleReportView/mask/Panel/btnGroup").gameObject.SetActive(false);
		
		LM.setText(transform.Find("BattleReportView/mask/Panel/monsterTitlePanel/titlePanel/Text").GetComponent<Text>(),"com@hitMonster",monsterLevel.ToString());
		GetTUI<Image>("BattleReportView/mask/Panel/monsterTitlePanel/imgPanel/Image").sprite = TResources.loadSprite("icon/report/7","png") ;
		
		GetTUI<Text>("BattleReportView/mask/Panel/monsterVSPanel/P1/title/Text").text = fightResult.user_name;
		GetTUI<Image>("BattleReportView/mask/Panel/monsterVSPanel/P1/Image").sprite = TResources.loadSprite("icon/hero/head/" + LoginService.Instance.loginInfo.home_user_data.hero_info.hero_id,"png");
		GetTUI<Text>("BattleReportView/mask/Panel/monsterVSPanel/P1/TxtPanel/Text_1/Text_2").text = abEXP(fightResult.hero_xp);
		txt.text = string.Empty;
		
		// Counts entries, not their count values. Each entry with count above 0 adds one to the
		// tally for its type, and types other than 1-3 are skipped; continue here moves to the
		// next entry of the loop. For example, {type 1, count 5}, {type 1, count 2} and {type 3,
		// count 0} give archerCnt 2 and cavalryCnt 0.
		int archerCnt = 0;
		int melleCnt = 0;
		int cavalryCnt = 0;
		
		foreach (MonsterAttackType pAtkType in fightResult.attack_type) {
			if (pAtkType.count <= 0) {
				continue;
			}
			
			switch (pAtkType.type) {
			case 1:
				archerCnt++;
				continue;
			case 2:
				melleCnt++;
				continue;
			case 3:
				cavalryCnt++;
				continue;
			}
		}
		
		// Writes one line per nonzero tally, in type order 1, 2, 3. Each line uses the text key
		// "com@attackSuccess_" plus the type.
		if (archerCnt > 0) {
			string str = getHeroAttackType(1, archerCnt) + "\n";
			txt.text += str;
		}
		if (melleCnt > 0) {
			string str = getHeroAttackType(2, melleCnt) + "\n";
			txt.text += str;
		}
		if (cavalryCnt > 0) {
			string str = getHeroAttackType(3, cavalryCnt) + "\n";
			txt.text += str;
		}
		
		txt.text = LM.Replace(txt.text);
		
		// Total troops lost, summed from army_result by inCityMonsterTroopLose.
		transform.Find("BattleReportView/mask/Panel/monsterVSPanel/P1/TxtPanel/Text_2").GetComponent<Text>().text = LM.getText("com@troopLoseWithP",inCityMonsterTroopLose().ToString());
		
		GetTUI<Text>("BattleReportView/mask/Panel/monsterVSPanel/P2/title/Text").text = monsterName;
		GetTUI<Image>("BattleReportView/mask/Panel/monsterVSPanel/P2/Image").sprite = TResources.loadSprite("icon/monster/" + monsterResid,"png");
		
		// Loss and remaining HP as fractions of the monster's config HP. For example, HP 2000,
		// loss 500 and current 1500 show "-25.00%", "75.00%" and a slider at 0.75.
		double rate = fightResult.monster_nloss_hp / monsterHP;
		double rate2 = fightResult.monster_ncur_hp / monsterHP;
		GetTUI<Text>("BattleReportView/mask/Panel/monsterVSPanel/P2/TxtPanel/Text_1").text = "-" + (rate*100).ToString("f2") + "%";
		GetTUI<Text>("BattleReportView/mask/Panel/monsterVSPanel/P2/TxtPanel/Slider/Text").text = (rate2*100).ToString("f2") + "%";
		transform.Find("BattleReportView/mask/Panel/monsterVSPanel/P2/TxtPanel/Slider").GetComponent<Slider>().value = (float)rate2;

		SimpleVList materiaList = transform.Find("BattleReportView/mask/Panel/PrizeMaterialPanel").GetComponent<SimpleVList>();
		// The NoMaterials placeholder below is shown exactly when the award list is empty.
		materiaList.dataProvider = DataProviderUtil.getDataProvier(fightResult.award_info);

		if (fightResult.award_info.Count <= 0) {
			transform.Find("BattleReportView/mask/Panel/PrizeMaterialPanel/NoMaterials").gameObject.SetActive(true);
		}
		else {
			transform.Find("BattleReportView/mask/Panel/PrizeMaterialPanel/NoMaterials").gameObject.SetActive(false);
		}

		//一次获得的buff
		string skillName = string.Empty, systemName = string.Empty;
		
		foreach (BufStatusInfo buffInfo in fightResult.buf_status_info) {
			// func_param 1 looks up a name in the hero skill tree table and 2 in the tech table.
			// Any other value throws, which stops the rest of this redraw.
			switch (buffInfo.func_param) {
			case 1:
				skillName += HeroSkillTreeConfProxy.instance.getTecAdvancedVOByID(buffInfo.func).name + "\n";
				break;
			case 2:
				systemName += TecConfProxy.instance.getTecAdvancedVOByID(buffInfo.func).name + "\n";
				break;
			default:
				throw new Exception("buffInfo.func_param 错误 ： " + buffInfo.func_param);
			}
		}

		GetTUI<Text>("BattleReportView/mask/Panel/monsterSkillPanel/Text").text = LM.Replace(skillName);
		GetTUI<Text>("BattleReportView/mask/Panel/monsterResearchPanel/Text").text = LM.Replace(systemName);
	}//refreshMonsterReport() end
	
	/// <summary>
	/// Returns 0 when army_result is null or empty, otherwise the sum of armylose.
	/// </summary>
	private int inCityMonsterTroopLose() {
		int cnt = 0;
		if (mddata.monste_fight_result.army_result != null && mddata.monste_fight_result.army_result.Count > 0) {
			foreach (ArmyResult item in mddata.monste_fight_result.army_result) {
				cnt += item.armylose;
			}
		}
		return cnt;
	}
	
	public void onDetail() {
		BattleResultDetailReportView.create().initView(mddata.monste_fight_result.army_result, null);
	}
	
	/// <summary>
	/// Turns each award into a string array of {icon path, name, param}. The six known award types
	/// look up names in their config tables, and any other type takes its name and icon from
	/// AwardVO.
	/// </summary>
	private List<Array> getMaterialList(MonsteFightData mfdata) {
		List<Array> ret = new List<Array>();	
		foreach (AwardInfo item in mfdata.award_info) {
			string name = string.Empty;
			string icon = string.Empty;
			switch (item.type) {
				case AwardType.AWARD_ITEM:
					name = TInstance<ItemConfProxy>.GetInstance.GetItemVOByID(item.id).strName;
					icon = "icon/item/" + item.id;
					break;
				case AwardType.AWARD_ARTICLE:
					name = EquipmentProxy.GetInstance.GetEquipmentVOByID(item.id).strName;
					icon = "icon/equipment/" + item.id;
					break;
				case AwardType.AWARD_COREPARTS:
					name = ForgeCoreConfProxy.GetInstance.GetForgeCoreVOByID(item.id).strName;
					icon = "icon/forge/core/" + item.id;
					break;
				case AwardType.AWARD_PARTS:
					name = ForgePartConfProxy.GetInstance.GetForgePartVOByID(item.id).strName;
					icon = "icon/forge/part/" + item.id;
					break;
				case AwardType.AWARD_MATERIAL:
					name = ForgeMaterialConfProxy.GetInstance.GetForgeMaterialVOByID(item.id).strName;
					icon = "icon/forge/material/" + item.id;
					break;
				case AwardType.AWARD_GEM:
					name = ForgeJewelConfProxy.GetInstance.GetForgeJewelVOByID(item.id).strName;
					icon = "icon/forge/jewel/" + item.id;
					break;
				default:
					AwardVO vo = new AwardVO(item);
					name = vo.name;
					icon = vo.icon;
					break;
			}
			ret.Add(new string[] {icon, name, item.param.ToString()});
		}
		return ret;
	}
	
	/// <summary>
	/// Shortens experience for display. For example, 1000 stays "+1000", 1500 becomes "+1.50k" and
	/// 2500000 becomes "+2.50m".
	/// </summary>
	private string abEXP(int exp)
	{
		string ret = "0";
		if (exp <= 1000) {
			ret = exp.ToString();
		}
		else
		if (exp > 1000 && exp < 1000000) {
			float hp = exp/1000.0f;
			ret = hp.ToString("f2") + "k";
		}
		else
		if (exp >= 1000000) {
			float hp = exp/1000000.0f;
			ret = hp.ToString("f2") + "m";
		}
		return "+" + ret;
	}
	
	private string getHeroAttackType(int i, int num)
	{
		return LM.getText("com@attackSuccess_" + i, num.ToString());
	}
	
	void OnDestroy()
	{
		// Sets isBack on this object's PreView, then removes both listeners. Removing the delete
		// listener is part of cleanup even when no delete was ever confirmed.
		transform.GetComponent<PreView>().isBack = true;
		
		TInstanceWithEventDispatcher<MailService>.GetInstance.RemoveEventListener("ON_DELETE_MAIL_SUCCESS", OnDeleteMailSuccess);
		TInstanceWithEventDispatcher<MailSession>.GetInstance.RemoveEventListener("ON_SESSION_CHANGE", OnSessionChange);
	}
}
