/*
 * Boss monster of group 7, driven by CityMonsterService.monsterBossData and its current layer.
 * Start destroys it when boss data is missing, the layer has no config, or the layer is not
 * positive. Otherwise it is shown or hidden depending on the group unlock and the outer-tile
 * setting, and it subscribes to fight, unlock and kill events. _lastLevel holds the layer last
 * shown, and appear replays the entrance effect only when the layer differs. A fight hides the
 * boss for about five seconds, and it returns unless the response carries kill awards.
 */
using UnityEngine;
using UnityEngine.UI;

public class CityMonsterBoss : MonoBehaviour {
	public GameObject appearEffectPrefab;
	#region resource
	private SpriteRenderer _sprite;
	private Text  _nameTxt;

	private GameObject  view {
		
		get{ return transform.Find("Canvas").GetComponent<GlobalCanvasDelegate>().view; }
	}

	private int _lastLevel;

	public data.MonsterBossInfo data {
		
		get{ return CityMonsterService.instance.monsterBossData; }
	}

	#endregion
	private bool hasAni = false;

	private int group = 7;	//this is boss's group id

	void Start() {

		if(data == null || CityMonsterBossProxy.instance.getMonsterBossByID(data.layer) == null || data.layer <= 0){
			
			Destroy(gameObject);
			return;
		}
		GetComponent<SpriteRenderer>().enabled = false;
		_nameTxt = view.transform.Find("nameTxt").GetComponent<Text>();
		_sprite = transform.Find("sprite").GetComponent<SpriteRenderer>();
		if(!CityMonsterService.instance.getGroupUnlocked(group) && GameConfig.needUnlockOutterTile){
			// A hidden boss records layer 0, which never equals a positive layer, so its first
			// unlock plays the appear effect.
			_lastLevel = 0;
			setVisible(false);
		} else {
			_lastLevel = data.layer;
			becomeVisible();
		}

		CityMonsterService.instance.addEventListener("ON_FIGHT_CITY_MONSTER_BOSS", onFightMonster);
		CityMonsterService.instance.addEventListener("ON_NEW_ZONE_UNLOCKED", onUnlocked);
		CityMonsterService.instance.addEventListener("ON_KILL_CITY_MONSTER_BOSS", onKillMonsterBoss);
	}
	
	private void onUnlocked(TEvent e){
		
		if(data == null || CityMonsterBossProxy.instance.getMonsterBossByID(data.layer) == null){
		
			Destroy(gameObject);
			return;
		}
		
		if(CityMonsterService.instance.getGroupUnlocked(group) || !GameConfig.needUnlockOutterTile){
			
			// Invoked by name after 0.25 seconds.
			Invoke("appear", 0.25f);

		}
	}

	public void onClick(){
		
		// Clicks are ignored while the boss is inactive or its sprite is hidden.
		if(isDisabled){
			
			return;
		}
		
		CityBossMonsterView.create();

		Debug.Log("click city monster boss");

		BgClickEffect fx = BgClickEffect.create();
		
		fx.transform.SetParent(transform,false);
		fx.transform.localPosition = transform.Find("tile").localPosition;
		fx.transform.localScale = transform.Find("tile").localScale;
	}

	private void onKillMonsterBoss(TEvent e){

		// Writes the statics shared with CityLockedZone, marking that the move request comes from
		// the boss.
		CityLockedZone.needMove = true;
		CityLockedZone.myPos = transform.position;
		CityLockedZone.isForBossMonster = true;
	}
		
	private void refreshView(){

		if(this.data != null){

			transform.Find("lifeBar").GetComponent<MonsterLifeBar>().setLife(this.data.left_hp, this.data.hp);

			_nameTxt.text = CityMonsterBossProxy.instance.getMonsterBossByID(this.data.layer).name;

		} else {
			transform.Find("lifeBar").GetComponent<MonsterLifeBar>().setLife(1,1);
			_nameTxt.text = string.Empty;
		}
	}

	private void setAni(){
		
		if(hasAni){
			
			return;
		}
	
		// Only resID is set on the new MonsterVO before its idelSprite and aniVO are read.
		MonsterVO vo = new MonsterVO();
		vo.resID = CityMonsterBossProxy.instance.getMonsterBossByID(data.layer).monsterResID;
		MonsterVO mvo = vo;
		
		RuntimeAni ani = _sprite.GetComponent<RuntimeAni>();

		ani.init(mvo.idelSprite,mvo.aniVO.numW_idel,mvo.aniVO.numH_idel,mvo.aniVO.totalNum_idel, mvo.aniVO.duration_idel / 1000f);
		
		hasAni = true;
	}
	

	private void onFightMonster(TEvent e){
		data.CmdRspAttackMonsterBoss data_m = e.data as data.CmdRspAttackMonsterBoss;
		CityMonsterBossFight monsterFight = CityMonsterBossFight.create();
		monsterFight.transform.position = transform.position;
		monsterFight.data = e.data as data.CmdRspAttackMonsterBoss;
		
		setVisible(false);

		refreshView();

		DelayCall.call(delegate(System.Object p) {

			// When the response has kill awards, the boss stays hidden here and can return through
			// a later appear.
			if(data_m.kill_award != null && data_m.kill_award.Count > 0){

			} else {

				setVisible(true);
			}
			
		}, 5.02f);
	}

	private void appear(){

		if(_lastLevel != CityMonsterService.instance.monsterBossData.layer){

			var oF = appearEffectPrefab;
			GameObject uiInstance1 = Instantiate(oF) as GameObject;
			uiInstance1.transform.SetParent(transform.Find("effectPos").transform,false);
			uiInstance1.transform.localPosition = Vector3.zero;

			Destroy(uiInstance1, 2.5f);


			// Clearing hasAni makes becomeVisible initialize the animation again for the new
			// layer's monster.
			hasAni = false;
			Invoke("becomeVisible", 2.5f);


		
		}

		// Updated on every call, so repeated unlock events at the same layer do not replay the
		// effect.
		_lastLevel = CityMonsterService.instance.monsterBossData.layer;
	}
	
	private void becomeVisible(){

		setVisible(true);
		setAni();
		refreshView();
	}
	
	public void setVisible(bool value){

		if(!_destroyed){

			transform.Find("sprite").gameObject.SetActive(value);
			transform.Find("lifeBar").gameObject.SetActive(value);
			
			_nameTxt.enabled = value;
		}
	}


	public bool isDisabled {
		
		get{
			return  !gameObject.activeSelf || !transform.Find("sprite").gameObject.activeSelf;
		}	
	}


	private bool _destroyed = false;
	
	void OnDestroy() {
		
		if(CityMonsterService.hasInstance()){
			
			CityMonsterService.instance.removeEventListener("ON_FIGHT_CITY_MONSTER_BOSS", onFightMonster);
			CityMonsterService.instance.removeEventListener("ON_NEW_ZONE_UNLOCKED", onUnlocked);
			CityMonsterService.instance.removeEventListener("ON_KILL_CITY_MONSTER_BOSS", onKillMonsterBoss);
		}

		_destroyed = true;
	}
}
