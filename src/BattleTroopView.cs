/*
 * Drives the troop-dispatch screen: it shows the troops held in the shared BattleTroopSession
 * singleton, with carry load, chosen count against capacity, march time and speed buff, and sends
 * the request that fits the session's reason. Start subscribes to the session's troop and count
 * events and OnDestroy unsubscribes, so each session change re-renders through onTroopChange and
 * onNumChange. go runs a chain of checks and confirmation alerts, some of which re-enter go after
 * the player confirms, before confirmGo picks the request by reason. autoChoose rebuilds the
 * session list through sortTroop and, when a hero can be used, sortHero, then fires the
 * troop-change event so the view refreshes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using data;

public class BattleTroopView : MonoBehaviour
{
	private Text _troopTxt;
	private Text _armyTxt;
	
	private SimpleVList _list;

	private Text _timeTxt;
	private Text _buffTxt;

	/// <summary>
	/// Destination of the march; while it is null, marchTime yields 0, and confirmGo clears it for
	/// CREATE_MASS unless it equals the map centre.
	/// </summary>
	public Position targetPos;
	/// <summary>
	/// Receiver used only by the REINFORCE and REINFORCE_MIRACLE sends.
	/// </summary>
	public int targetUserID;

	/// <summary>
	/// Set when the player confirms the single-unit or no-hero alert, so the re-entered go skips
	/// that alert; onNumChange clears both, so any count change brings the alerts back.
	/// </summary>
	private bool _ignoreOneUnitAlert;
	private bool _ignoreNoHeroAlert;

	/// <summary>
	/// Instantiates the prefab from Resources and returns its component; targetPos and targetUserID
	/// are left for the caller to set.
	/// </summary>
	public static BattleTroopView create()
	{
		GameObject o=Resources.Load<GameObject>("ui/battle/BattleTroopView");
		GameObject e=Instantiate(o) as GameObject;
		return e.GetComponent<BattleTroopView>();
	}

	void Start ()
	{
		_timeTxt=this.GetTText("btns/Button/timeTxt");
		_buffTxt=this.GetTText("btns/Button/buffTxt");
		_troopTxt=this.GetTText("Panel/infoPanel/troopTxt");
		_armyTxt=this.GetTText("Panel/infoPanel/armyTxt");

		// The hero portrait is loaded only when a hero exists; otherwise the prefab's own image
		// stays.
		if(TInstanceWithEventDispatcher<HeroService>.GetInstance.hasHero)
		{
			//heroPanel/hero
			transform.Find("heroPanel/hero").GetComponent<Image>().sprite=TResources.loadSprite("icon/hero/sprite/"+TInstanceWithEventDispatcher<HeroService>.GetInstance.heroInfo.hero_id);
		}
		
		GetComponent<Canvas>().worldCamera=UICamera.Instance.camera;

		_list=transform.Find("Panel/mask/list").GetComponent<SimpleVList>();

		// These subscriptions on the singleton must be matched in OnDestroy, or the session keeps
		// calling into a destroyed view.
		BattleTroopSession.instance.addEventListener(BattleTroopSessionEventEnum.ON_TROOP_CHANGE,onTroopChange);
		BattleTroopSession.instance.addEventListener(BattleTroopSessionEventEnum.ON_NUM_CHANGE,onNumChange);

		BattleTroopSession.instance.reset();

		// Fills every text directly so the panel shows values without waiting for an event.
		onNumChange(null);
	}

	private void onNumChange(TEvent e)
	{
		_troopTxt.text=LM.getText("BattleUnitAttributeView@Text_TransportCapacity",BattleTroopSession.instance.totalCarry.ToString("N0"));

		int num0=BattleTroopSession.instance.totalChoosedNum;
		int num1=BattleTroopSession.instance.totalArmyNum;
		_armyTxt.text=LM.getText("com@armyNum:",num0.ToString("N0")+"/"+num1.ToString("N0"));

		// The count turns red once the chosen soldiers exceed capacity, the same condition that
		// makes go refuse to send.
		_armyTxt.color = (num0 <= num1) ? new Color(0.9066667f, 0.8488889f, 0.61777776f) : Color.red;

		// With no troop chosen there is no speed to measure, so the time shows "???".
		if(BattleTroopSession.instance.list.Count<=0)
		{
			_timeTxt.text=LM.getText("com@time:","???");
		}else{
			_timeTxt.text=LM.getText("com@time:",DateUtil.getTimeStr((int)marchTime));	
		}

		//buff
		float sun=CalBuffUtil.getMartchSpeedTotalBuff(BattleTroopSession.instance.hasHero);
		// The buff is kept in units of 1/10000, so a total of 2500 becomes 0.25 and is shown as
		// "25%".
		float fit=sun/10000;
		_buffTxt.text=LM.getText("com@goodBuff:",(fit*100)+"%");



		// Any count change invalidates an earlier confirmation, so both alerts are re-armed.
		_ignoreOneUnitAlert=false;
		_ignoreNoHeroAlert=false;

		refreshHero();
	}

	/// <summary>
	/// Grey when no hero can be used, opaque white when a hero is assigned, half-transparent white
	/// when a hero could be added but is not.
	/// </summary>
	private void refreshHero()
	{
		Image heroIcon=transform.Find("heroPanel/hero").GetComponent<Image>();

		if(!BattleTroopSession.instance.canUseHero)
		{
			heroIcon.color=Color.gray;
			return ;
		}

		if(BattleTroopSession.instance.hasHero)
		{
			heroIcon.color=Color.white;
		}else
		{
			heroIcon.color=new Color(1,1,1,0.5f);
		}
	}

	/// <summary>
	/// Sums the speed buff (1/10000 units) with an extra bonus for occupy attacks and asks
	/// WorldDistance for the time from the user's position, limited by the slowest unit; e.g. a
	/// 2000 buff plus a 1000 bonus gives 0.3.
	/// </summary>
	private float marchTime
	{
		get
		{
			if(targetPos==null)
			{
				return 0;
			}
			
			float active=CalBuffUtil.getMartchSpeedTotalBuff(BattleTroopSession.instance.hasHero)/10000f;
			
			bool beauty;
			
			List<BuildingVO> beautyList=BuildingService.instance.getBuildingListByType(BuildType.BEAUTY_DEPOT);
			// The extra bonus needs the first BEAUTY_DEPOT building at level 21 or higher with
			// status other than 1.
			if(beautyList.Count>0 && beautyList[0].baseInfo.level>=21 && beautyList[0].baseInfo.status!=1)
			{
				beauty=true;
			}else
			{
				beauty=false;
			}
			
			// The bonus applies only to ATK sends whose action is OCC or OCC_FIX.
			if(BattleTroopSession.instance.reason==SendTroopReasoinEnum.ATK)
			{
				if(beauty)
				{
					if(BattleTroopSession.instance.armyActionType==ArmyActionEnum.OCC || BattleTroopSession.instance.armyActionType==ArmyActionEnum.OCC_FIX)
					{
						int addSpeed=ParamConfProxy.instance.GetIntParam("resdepot_21_effect");
						active+=addSpeed/10000f;
					}
				}
			}
			
			float time=WorldDistance.getRealMarchTime(LoginService.Instance.userPosition,targetPos,active,true,BattleTroopSession.instance.slowestUnitMoveSpeed);

			return time;
		}
	}

	/// <summary>
	/// Unsubscribes the same two handlers Start added.
	/// </summary>
	void OnDestroy()
	{
		BattleTroopSession.instance.removeEventListener(BattleTroopSessionEventEnum.ON_TROOP_CHANGE,onTroopChange);
		BattleTroopSession.instance.removeEventListener(BattleTroopSessionEventEnum.ON_NUM_CHANGE,onNumChange);
	}

	/// <summary>
	/// Rebuilds the list from the session, shows the empty hint when nothing is chosen and then
	/// refreshes the numbers.
	/// </summary>
	private void onTroopChange(TEvent e)
	{
		_list.dataProvider=DataProviderUtil.getDataProvier(BattleTroopSession.instance.list);
		transform.Find("Panel/emptyTxt").gameObject.SetActive(BattleTroopSession.instance.list.Count==0);
		onNumChange(null);
	}

	/**
	 * 出发
	 * */
	public void go()
	{
		// Over capacity: both mass reasons share one message, every other reason uses the plain
		// one.
		if(BattleTroopSession.instance.totalChoosedNum>BattleTroopSession.instance.totalArmyNum)
		{
			if(BattleTroopSession.instance.reason==SendTroopReasoinEnum.MASS_SUPPORT)
			{
				Alert.Show(null,LM.getText("com@ReinforceReachMaxForMass",BattleTroopSession.instance.totalArmyNum));
			}else if(BattleTroopSession.instance.reason==SendTroopReasoinEnum.CREATE_MASS)
			{
				Alert.Show(null,LM.getText("com@ReinforceReachMaxForMass",BattleTroopSession.instance.totalArmyNum));
			}else
			{
				Alert.Show(null,LM.getText("com@ReinforceReachMax",BattleTroopSession.instance.totalArmyNum));
			}
			return;
		}

		// Marching and stationed armies together already reach the corps limit; the message names
		// the base level that raises it.
		if(LoginService.Instance.loginInfo.home_user_data.army_info.out_army.Count+LoginService.Instance.loginInfo.home_user_data.army_info.source_army.Count>=CalBuffUtil.getMaxCorpsNum())
		{
			// getNextAddTroopLevel returns 0 when no higher level adds a corps, so this test is
			// false and the second message is shown.
			if(LoginService.Instance.loginInfo.home_user_data.base_info.level<getNextAddTroopLevel())
			{
				Alert.Show(null,LM.getText("com@tooMuchCrops",getNextAddTroopLevel()));
			}else
			{
				Alert.Show(null,LM.getText("com@tooMuchCrops2"));
			}
			return;
		}

		// getTroops drops empty entries, so a list of zero-count troops also stops here.
		List<ArmyDesc> battleTroops=getTroops();
		if(battleTroops.Count==0)
		{
			Alert.Show(null,LM.getText("com@needAtleastOneArmy"));
			return;
		}

		// Rejects a march whose time exceeds what WorldDistance allows.
		if(!WorldDistance.canMarch(marchTime))
		{
			Alert.Show(null,LM.getText("com@toFarToMarch"));
			return;
		}

		// Confirming sets the flag and calls go again, so every earlier check reruns and this
		// alert is skipped; cancelling lights the slider highlight on each troop row.
		if(BattleTroopSession.instance.have1UnitEveryTroop() && !_ignoreOneUnitAlert)
		{
			Alert a=Alert.Show(LM.getText("com@onlyOneUnitAlert"),delegate (object tt) {
				
				_ignoreOneUnitAlert=true;
				go();
			},delegate (object p) {
				
				foreach(BattleTroopRender render in GetComponentsInChildren<BattleTroopRender>())
				{
					render.transform.Find("tuto/sliderFrame").gameObject.SetActive(true);
				}
			});
			a.forceDestroyWhenBackKey=true;
			return ;
		}

		// Monster reasons are left out here because the checks below demand a hero for them
		// outright.
		if(!_ignoreNoHeroAlert && BattleTroopSession.instance.canUseHero && !BattleTroopSession.instance.hasHero)
		{
			if(BattleTroopSession.instance.reason!=SendTroopReasoinEnum.MF
				&& BattleTroopSession.instance.reason!=SendTroopReasoinEnum.CITY_MF
				&& BattleTroopSession.instance.reason!=SendTroopReasoinEnum.CITY_MF_BOSS
			
				)
			{
				Alert a=Alert.Show(LM.getText("com@noHeroUnitAlert"),delegate (object tt) {
					
					_ignoreNoHeroAlert=true;
					go();
				},delegate (object p) {
					
					foreach(BattleTroopRender render in GetComponentsInChildren<BattleTroopRender>())
					{
						render.transform.Find("tuto/heroFrame").gameObject.SetActive(true);
					}
				});
				a.forceDestroyWhenBackKey=true;
				
				return ;
			}
		}

		// Monster attacks cannot start without a hero.
		if((BattleTroopSession.instance.reason==SendTroopReasoinEnum.MF || BattleTroopSession.instance.reason==SendTroopReasoinEnum.CITY_MF) 
		                                                                     && !BattleTroopSession.instance.hasHero)
		{
			showNeedHeroAlert();
			return;
		}

		//伤害计算
		if(BattleTroopSession.instance.reason==SendTroopReasoinEnum.MF || BattleTroopSession.instance.reason==SendTroopReasoinEnum.CITY_MF)
		{

			// When the monster will wound the troops, only the alert's confirm proceeds, calling
			// confirmGo directly.
			if(FightMonsterHurtCal.willHurt(BattleTroopSession.instance.monsterID))
			{
				Alert a=Alert.Show(LM.getText("com@beHurtByMonster"),confirmGo);
				a.forceDestroyWhenBackKey=true;
				return; 
			}
		}

		// A boss attack also needs a hero; the boss is looked up by layer, and if none is found no
		// wound warning is shown.
		if(BattleTroopSession.instance.reason==SendTroopReasoinEnum.CITY_MF_BOSS && CityMonsterService.instance.monsterBossData!=null)
		{
			if(!BattleTroopSession.instance.hasHero)
			{
				showNeedHeroAlert();
				return;
			} 

			CityMonsterBossVO bossVo=CityMonsterBossProxy.instance.getMonsterBossByID(CityMonsterService.instance.monsterBossData.layer);
			if(bossVo!=null)
			{
				if(FightMonsterHurtCal.willHurtByAtk(bossVo.atk))
				{
					Alert a=Alert.Show(LM.getText("com@beHurtByMonster"),confirmGo);
					a.forceDestroyWhenBackKey=true;
					return; 
				}
			} 
		}



		
		
		// Every check passed, so the send goes out without an alert.
		confirmGo(null);
	}
	/// <summary>
	/// Finds the lowest STRONGHOLD level above the player's base level that allows more corps than
	/// the current stronghold; e.g. base level 10 with 3 corps and configs at 12 (3), 15 (4), 20
	/// (5) gives 15; returns 0 when none qualifies.
	/// </summary>
	private int getNextAddTroopLevel()
	{

		
		List<BuildAdvancedVO> list=BuildConfProxy.instance.getBuildingList().FindAll(delegate(BuildAdvancedVO p) {
	
			if(p.type!=BuildType.STRONGHOLD)
			{
				return false;
			}

			return true;
		});
		
		int id=BuildingService.instance.getBuildingListByType(BuildType.STRONGHOLD)[0].advancedVO.id;
		int crop=StrongHoldProxy.instance.getStrongHoldVOByID(id).cropsNum;
		int level=LoginService.Instance.loginInfo.home_user_data.base_info.level;
		list=list.FindAll(delegate(BuildAdvancedVO p) {
		
			return (p.level>level && StrongHoldProxy.instance.getStrongHoldVOByID(p.id).cropsNum>crop);
		});
		
		// Orders by level ascending, so index 0 holds the lowest qualifying level.
		list.Sort(delegate (BuildAdvancedVO p1,BuildAdvancedVO p2) {
			if(p1.level>=p2.level)
			{
				return 1;
			}else
			{
				return -1;
			}
		});

		if(list.Count>0)
		{
			return list[0].level;
		}

		return 0;
	}

	/// <summary>
	/// Sends the request matching the session's reason; the alert confirm passes its argument as
	/// param, which is not read.
	/// </summary>
	private void confirmGo(object param)
	{

		List<ArmyDesc> battleTroops=getTroops();

		if(BattleTroopSession.instance.reason==SendTroopReasoinEnum.ATK)
		{
			// An ATK with no action type chosen returns without sending or closing.
			if(BattleTroopSession.instance.armyActionType==ArmyActionEnum.UNKNOW)
			{
				return ;
			}
			
			Position mypos=LoginService.Instance.userPosition;
			Position targetpos=targetPos;
			
			int userID=LoginService.Instance.userID;
			int actionType=BattleTroopSession.instance.armyActionType;
			// The hero travels only when it can be used and is assigned; 0 means none.
			int heroID=(BattleTroopSession.instance.canUseHero && BattleTroopSession.instance.hasHero)? TInstanceWithEventDispatcher<HeroService>.GetInstance.heroInfo.hero_id:0;
			
			BattleService.Instance.reqArmyAction(battleTroops,userID,mypos,targetpos,actionType,heroID,BattleTroopSession.instance.heroTroopDex,0);
			
			// ATK marches are followed on the battle scene, loaded only if it is not already
			// current.
			if (Application.loadedLevelName!="BattleScene")
			{
				Application.LoadLevel("BattleScene");
			}
			SoundManager.playSound(SoundManager.instance.startMarchSound);
			close();
		}
		//每 个人发送援军
		else if (BattleTroopSession.instance.reason==SendTroopReasoinEnum.REINFORCE || BattleTroopSession.instance.reason==SendTroopReasoinEnum.REINFORCE_MIRACLE)
		{
			//援军界面不需要额外处理，直接发送即可
			
			
			BattleService.Instance.reqSendReinforce(battleTroops,targetUserID,targetPos);
			
			SoundManager.playSound(SoundManager.instance.startMarchSound);
			close();
		}
		else if (BattleTroopSession.instance.reason==SendTroopReasoinEnum.MASS_SUPPORT)
		{
			//发援军集结
			if((int)marchTime>=MassSession.instance.massLeftTime)
			{
				// When the truncated march time is at least massLeftTime, sending waits for the
				// player to confirm the hint; the confirm then does what the lines below do.
				Alert.Show(LM.getText("com@toFarHint"),delegate(object pa) {
					
					confirmMassSupport();
					close();
					SoundManager.playSound(SoundManager.instance.startMarchSound);
					
				});
				
				return;
			}
			
			confirmMassSupport();
			
			SoundManager.playSound(SoundManager.instance.startMarchSound);
			close();
			
			
		}
		else if (BattleTroopSession.instance.reason==SendTroopReasoinEnum.UNLOCK_AND_MASS)
		{
			//解锁并发送集结
			MassService.instance.reqAddFiledAndSendTroop(battleTroops,LoginService.Instance.userID,LoginService.Instance.userPosition,MassSession.instance.massInfo.move_pos);
			
			close();
		}
		else if (BattleTroopSession.instance.reason==SendTroopReasoinEnum.CREATE_MASS)
		{
			// The target is kept only when it equals the map centre; otherwise null is sent.
			if(targetPos.x!=BattleService.Instance.getMapCenterPos().x || targetPos.y!=BattleService.Instance.getMapCenterPos().y)
			{
				targetPos=null;
			}
			MassService.instance.reqStartMass(MassSession.instance.targetID,1,battleTroops,MassSession.instance.massTimeDex,targetPos,BattleTroopSession.instance.heroTroopDex);
			
			// Destroys directly instead of calling close, so PreView.isBack is not set.
			Destroy(gameObject);
		}
		else if (BattleTroopSession.instance.reason==SendTroopReasoinEnum.MF)
		{
			// Home monster attack: troop index 0, the current hero and the session's monster ID.
			BattleService.Instance.reqArmyAction(battleTroops,LoginService.Instance.userID,LoginService.Instance.userPosition,targetPos,ArmyActionEnum.HOME_MONSTER_ATK,TInstanceWithEventDispatcher<HeroService>.GetInstance.heroInfo.hero_id,0,BattleTroopSession.instance.monsterID);
			
			//远征，怪物行军
			
			SoundManager.playSound(SoundManager.instance.heroMarchSound);
			Destroy(gameObject);
			
		}
		else if (BattleTroopSession.instance.reason==SendTroopReasoinEnum.CITY_MF || BattleTroopSession.instance.reason==SendTroopReasoinEnum.CITY_MF_BOSS)
		{
			// Boss and ordinary city monsters use different requests; only the ordinary one takes
			// a position.
			if(BattleTroopSession.instance.reason==SendTroopReasoinEnum.CITY_MF_BOSS)
			{
				CityMonsterService.instance.reqAtkMonsterBoss(battleTroops,BattleTroopSession.instance.heroTroopDex,TInstanceWithEventDispatcher<HeroService>.GetInstance.heroInfo.hero_id);
			}else
			{
				CityMonsterService.instance.reqAtkMonster(battleTroops,BattleTroopSession.instance.heroTroopDex,TInstanceWithEventDispatcher<HeroService>.GetInstance.heroInfo.hero_id,BattleTroopSession.instance.cityMonsterPos);
			}
			
			//远征，怪物行军
			
			SoundManager.playSound(SoundManager.instance.heroMarchSound);
			Destroy(gameObject);
		}
	}


	/// <summary>
	/// Asks for a hero; when a hero exists but cannot be used, the text is keyed by its status
	/// instead, and the alert's callback highlights each row's hero slot.
	/// </summary>
	private void showNeedHeroAlert()
	{
		string content=LM.getText("com@MFneedHero");
		
		if(!BattleTroopSession.instance.canUseHero)
		{
			content=LM.getText("com@heroStatus"+TInstanceWithEventDispatcher<HeroService>.GetInstance.heroInfo.status);
		}

		Alert a=Alert.Show(delegate (object p) {
			
			foreach(BattleTroopRender render in GetComponentsInChildren<BattleTroopRender>())
			{
				render.transform.Find("tuto/heroFrame").gameObject.SetActive(true);
			}
		},content);
		a.forceDestroyWhenBackKey=true;
	}

	/// <summary>
	/// Sends this player's troops to the mass point as a MASS_ATK with no hero.
	/// </summary>
	private void confirmMassSupport()
	{
		
		Position mypos=LoginService.Instance.userPosition;
		Position movepos=MassSession.instance.massInfo.move_pos;
		// The two positions must share the same k; otherwise an alert is shown and nothing is
		// sent.
		if(mypos.k!=movepos.k)
		{
			Alert.Show(null,LM.getText("com@corssKAlert",movepos.k));
			return;
		}
		else
		{
			int userID=LoginService.Instance.userID;
			BattleService.Instance.reqArmyAction(getTroops(),userID,mypos,movepos,ArmyActionEnum.MASS_ATK,0,0,0);
		}
	}

	/// <summary>
	/// Converts the session troops into request entries, keeping only those with a positive count,
	/// so the result may be empty.
	/// </summary>
	private List<ArmyDesc> getTroops()
	{
		List<ArmyDesc> battleTroops=new List<ArmyDesc>();

		BattleTroopSession.instance.list.ForEach(delegate (TroopVO p) {
			
			TroopVO vo=p;
			
			ArmyDesc troop=new ArmyDesc();
			troop.soldier_type=vo.type;
			troop.soldier_num=vo.num;
			
			if(troop.soldier_num>0)
			{
				battleTroops.Add(troop);
			}
		});

		return battleTroops;
	}


	/**
	 * 关闭界面
	 * */
	public void close()
	{
		// Flags the PreView as a back navigation before destroying the screen.
		GetComponent<PreView>().isBack=true;
		Destroy(gameObject);
	}

	/**
	 * 自动选兵
	 * */
	public void autoChoose()
	{
		// No free army but some in repair: the player is offered the repair centre instead of a
		// selection.
		if(!BattleTroopSession.instance.haveAvialiableArmy && BattleTroopSession.instance.haveRepaireTroop)
		{
			Alert.Show(LM.getText("com@haveTroopInRepair"),delegate (object p) {
				
				RepairCenterView.Create().InitView(gameObject);
			});
			return;
		}

		//根据兵种实力判断。
		//选择标准1，根据兵种实力
		//将各个兵种，按照兵力数和兵种实力相乘
		//将已经选择的兵种数量一起按照兵力数和兵种实力相乘
		
	
		BattleTroopSession.instance.list.Clear();

		// The list is already cleared when this alert shows, and no change event is fired on this
		// path.
		if(BattleTroopSession.instance.getArmySource().Count==0)
		{
			Alert.Show(null,LM.getText("com@notroopavilable"));
			return;
		}

		List<TroopOrderVO> orderList=new List<TroopOrderVO>();

		BattleTroopSession.instance.getArmySource().ForEach(delegate (object p) {
			TroopOrderVO vo=new TroopOrderVO();
			vo.power=(p as BattleUnitVO).power;
			vo.id=(p as BattleUnitVO).id;
			vo.type=(p as BattleUnitVO).type;
			vo.level=(p as BattleUnitVO).rank;
			// The available count comes from the login army data for that unit ID.
			vo.num=LoginService.Instance.getArmyDescByType(vo.id).soldier_num;
			orderList.Add(vo);
		});

		sortTroop(orderList);

		// A second pass ranks the troops just picked to decide which one receives the hero.
		if(BattleTroopSession.instance.canUseHero)
		{
			orderList=new List<TroopOrderVO>();
			BattleTroopSession.instance.list.ForEach(delegate (TroopVO p) {

				BattleUnitVO battleUnitVO=BattleUnitProxy.instance.getUnitVOByID(p.type);

				TroopOrderVO vo=new TroopOrderVO();
				vo.power=battleUnitVO.power;
				vo.id=battleUnitVO.id;
				vo.type=battleUnitVO.type;
				vo.level=battleUnitVO.rank;
				vo.num=p.num;
				// index keeps the session troop's id so sortHero can find it again.
				vo.index=p.id;
				orderList.Add(vo);

			});

			sortHero(orderList);
		}

		// Tells this view to rebuild its list and texts.
		BattleTroopSession.instance.dispatchEvent(BattleTroopSessionEventEnum.ON_TROOP_CHANGE);
	}
	
	/// <summary>
	/// Picks at most one troop per call and recurses while slots and stock remain, taking the unit
	/// type with the highest usable strength each time.
	/// </summary>
	private void sortTroop(List<TroopOrderVO> list)
	{
		//无人
		//根据兵种没有兵 排序
		//根据兵种数排序
		
		
		int i=0;
		
		// Drops types with no soldiers; i is stepped back so the element shifted into slot i is
		// not skipped.
		for (i = 0; i < list.Count; i++) {

			if(list[i].num<=0)
			{
				list.RemoveAt(i);
				i--;
			}
		}

		list.Sort (delegate(TroopOrderVO p1, TroopOrderVO p2) {
		
		

			int num1=CalBuffUtil.getArmyNumPerTroopByTecAndStrongHoldAndVIPAndDataCenter(p1.type);
			int num2=CalBuffUtil.getArmyNumPerTroopByTecAndStrongHoldAndVIPAndDataCenter(p2.type);
		

			// Only while no troop is picked yet, a usable hero's extra capacity counts toward the
			// cap.
			if(BattleTroopSession.instance.canUseHero && BattleTroopSession.instance.list.Count==0)
			{
				//放英雄
				num1+=BattleTroopSession.instance.getHeroCap(p1.type);
				num2+=BattleTroopSession.instance.getHeroCap(p2.type);
			}
			
			// Usable strength is min(stock, cap) × power; e.g. 500 at cap 300 and power 10 gives
			// 3000, 200 at power 20 gives 4000, so the second sorts first.
			int val1=Mathf.Min(p1.num,num1)*p1.power;
			int val2=Mathf.Min(p2.num,num2)*p2.power;
			
			if(val1>val2)
			{
				return -1;
			}else if(val1<val2)
			{
				return 1;
			}
			
			return 0;
		});

		// Free slots are troopNum minus troops already chosen, capped at 1.
		int nums = Mathf.Min (list.Count, BattleTroopSession.instance.troopNum - BattleTroopSession.instance.list.Count);
		//只能选择一只军队
		if (nums > 1) {
			nums = 1;
		}
		for (i=0;i<nums; i++) {
				
			TroopOrderVO vo=list[i];
		
			TroopVO troop=new TroopVO();
			// The new troop's id is its position in the session list.
			troop.id=BattleTroopSession.instance.list.Count;

			int num=CalBuffUtil.getArmyNumPerTroopByTecAndStrongHoldAndVIPAndDataCenter(vo.type);
			// Filled up to the per-troop cap without hero capacity; sortHero adds that later.
			troop.num=Mathf.Min(vo.num,num);

			troop.type=vo.id;

			// Lowering the stock lets the rest of this type compete again in the next call.
			vo.num-=troop.num;
		
			BattleTroopSession.instance.list.Add(troop);
		}
		
		// Recurses while slots and candidates remain; emptied types are removed at the start of
		// that call.
		nums=Mathf.Min(list.Count,BattleTroopSession.instance.troopNum-BattleTroopSession.instance.list.Count);
		if(nums>0)
		{
			sortTroop(list);
		}
	}

	/// <summary>
	/// Ranks the picked troops, adds hero capacity to the best one, moves it to the front and
	/// renumbers every id from 0.
	/// </summary>
	public void sortHero(List<TroopOrderVO> list)
	{
//		组合1，根据英雄特长类型+兵种类型；
//		组合2，根据兵种个数；
//		组合3，根据兵种等级；
//		组合4，根据兵种实力，兵种等级
//		组合5，根据兵种实力，兵种个数
		list.Sort (delegate(TroopOrderVO p1, TroopOrderVO p2) {

			// Each pairwise score adds 10000 for more soldiers, 1000 for larger count × rank, 100
			// for matching the hero's skillType, 1 for the lower id and 10 for larger count ×
			// power; a tie in either of the first two steps sets both scores to that step's value.
			int val1=0;
			int val2=0;

			int num1=p1.num;
			int num2=p2.num;
			if(num1>num2)
			{
				val1+=10000;
			}else if(num1<num2)
			{
				val2+=10000;
			}else
			{
				val1=val2=10000;
			}

			int cals=num1*p1.level;
			int cals2=num2*p2.level;
			if(cals>cals2)
			{
				val1+=1000;
			}else if(cals<cals2)
			{
				val2+=1000;
			}else
			{
				val1=val2=1000;
			}





			HeroVO heroVO=HeroDataProxy.instance.getHeroVOByid(TInstanceWithEventDispatcher<HeroService>.GetInstance.heroInfo.hero_id);
			if(heroVO.skillType==p1.type)
			{
				val1+=100;
			}
			
			if(heroVO.skillType==p2.type)
			{
				val2+=100;
			}
			

			if(p1.id<p2.id)
			{
				val1+=1;
			}
			
			if(p1.id>p2.id)
			{
				val2+=1;
			}



			cals=num1*p1.power;
			cals2=num2*p2.power;
			if(cals>cals2)
			{
				val1+=10;
			}else if(cals<cals2)
			{
				val2+=10;
			}


			if(val1>val2)
			{
				return -1;
			}else if(val1<val2)
			{
				return 1;
			}

			return 0;
		});

		TroopVO hasHeroTroopVO = null;

		// index of the top candidate names the session troop that receives the hero.
		int dex=list[0].index;

		BattleTroopSession.instance.list.ForEach(delegate (TroopVO p) {
		
			if(p.id==dex)
			{
				// The extra soldiers are limited both by the stock left of that type and by the
				// hero's capacity for it.
				int num=Mathf.Min(BattleTroopSession.instance.getLeftNumByArmyType(p.type),BattleTroopSession.instance.getHeroCap(p.type));
				p.num+=num;
				p.hasHero=true;
				hasHeroTroopVO=p;
			}
		});
		
		//随之将有英雄的放在第一个；
		BattleTroopSession.instance.list.Sort (delegate(TroopVO p1, TroopVO p2) {
			
			
			// The hero troop scores 10 and the lower id 1, so the hero troop comes first and the
			// rest keep ascending id order.
			int val1=0;
			int val2=0;
			
			
			if(p1.hasHero)
			{
				val1+=10;
			}
			
			if(p2.hasHero)
			{
				val2+=10;
			}

			if(p1.id<p2.id)
			{
				val1+=1;
			}
			
			if(p1.id>p2.id)
			{
				val2+=1;
			}
			
			if(val1>val2)
			{
				return -1;
			}else if(val1<val2)
			{
				return 1;
			}
			
			return 0;
		});


		// Renumbers ids to match the new order.
		int tempID=0;
		BattleTroopSession.instance.list.ForEach(delegate(TroopVO p) {

			p.id=tempID++;
		});
	}



	/// <summary>
	/// Opens the manual selection screen.
	/// </summary>
	public void manuChoose()
	{
		ChooseBattleArmyView.create();
	}

}
