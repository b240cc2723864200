/*
 * City monster standing on an outer BuildingArea slot, identified by the slot's placeID. Start
 * destroys it in any of these cases: outer unlocking is off, the area is inside, no monster is
 * configured for the slot, the monster is done, or a building occupies the slot. A surviving
 * monster listens for update, fight and unlock events. refreshView deactivates it while its group
 * is locked and sets the life bar from the matching server entry. On a fight event for this slot,
 * it spawns the fight scene and hides itself. About five seconds later it either fades in the tile
 * (if hp reached zero) or shows itself again.
 */
using UnityEngine;
using UnityEngine.UI;

public class CityMonster : MonoBehaviour {

	private SpriteRenderer _sprite;

	public SpriteRenderer tile;
	
	private BuildingArea area;
	/// <summary>
	/// Finds the server entry whose pos equals this slot's placeID. Returns null before login, when
	/// there is no inside-monster info, or when no entry matches.
	/// </summary>
	private data.InsideMonster data {
		
		get {
			
			if(LoginService.Instance.loginInfo == null){
				
				return null;
			}
			
			if(LoginService.Instance.loginInfo.home_user_data.building_info.inside_monster_info == null){
				
				return null;
			}
			
			return LoginService.Instance.loginInfo.home_user_data.building_info.inside_monster_info.inside_monster_list.Find(p=>p.pos == area.placeID);
		}
	}

	private GameObject  view {

		get{ return transform.Find("Canvas").GetComponent<GlobalCanvasDelegate>().view; }
	}


	private Text  _nameTxt;
	
	private bool _isUpdate = false;

	void Awake(){

		// The parent area is cached here because Start, the data property and OnDestroy all read
		// placeID or isOutside from it.
		area = transform.parent.GetComponent<BuildingArea>();
	}
	

	private bool hasAni = false;

	
	void Start() {

		if(!GameConfig.needUnlockOutterTile || !area.isOutside || CityMonsterProxy.instance.getMonsterVOByPos(area.placeID) == null){

			tile.enabled = false;
			Destroy(gameObject);
			return;
		}

		_nameTxt = view.transform.Find("nameTxt").GetComponent<Text>();
		CityMonsterVO vo = CityMonsterProxy.instance.getMonsterVOByPos(area.placeID);
		if(vo != null){
			
			MonsterVO mvo = MonsterProxy.instance.getMonsterVOByID(vo.monsterID);
			_nameTxt.text = mvo.name;
		}

		if(CityMonsterService.instance.getIsDone(area.placeID))
		{
			Destroy(gameObject);
			return;
		}

		if(BuildingService.instance.getBuildingBaseInfoByPos(area.placeID) != null)
		{
			Destroy(gameObject);
			return;
		}
		tile.enabled = false;

		CityMonsterService.instance.addEventListener("ON_CITY_MONSTER_UPDATE", onUpdate);
		CityMonsterService.instance.addEventListener("ON_FIGHT_CITY_MONSTER", onFightMonster);
		CityMonsterService.instance.addEventListener("ON_NEW_ZONE_UNLOCKED", onUnlocked);

		_sprite = transform.Find("sprite").GetComponent<SpriteRenderer>();
		// Negative x scale mirrors the sprite horizontally.
		_sprite.transform.localScale = new Vector3(-1,1,1);

		refreshView();
	}
	
	private void onUpdate(TEvent e){
		
		// _isUpdate tells refreshView the call came from an update event. In that case a monster
		// without an animation yet is hidden before setAni initializes one.
		_isUpdate = true;
		refreshView();
		_isUpdate = false;
	}

	public void onUnlocked(TEvent e){
		
		int group = CityMonsterProxy.instance.getMonsterVOByPos(area.placeID).group;
		if(CityMonsterService.instance.getGroupUnlocked(group)){
			
			// Invoked by method name after one second, so renaming becomeVisible breaks this call
			// without a compile error.
			Invoke("becomeVisible", 1);
		}
	}

	private void refreshView(){

		if(CityMonsterService.instance.getIsDone(area.placeID))
		{
			Destroy(gameObject);
			return;
		}

		int group = CityMonsterProxy.instance.getMonsterVOByPos(area.placeID).group;

		if(!CityMonsterService.instance.getGroupUnlocked(group))
		{
			gameObject.SetActive(false);
			return;
		}

		gameObject.SetActive(true);

		if(_isUpdate && !hasAni){
			
			setVisible(false);
		}

		setAni();
		if(data != null){
			
			MonsterVO mvo = MonsterProxy.instance.getMonsterVOByID(data.monster_id);
			transform.Find("lifeBar").GetComponent<MonsterLifeBar>().setLife(data.nleft_hp,mvo.hp);
			
		} else {
			
			// With no server entry for the slot, the bar shows full life.
			transform.Find("lifeBar").GetComponent<MonsterLifeBar>().setLife(1,1);
		}

	}

	private void setAni(){
		
		if(hasAni){
			
			return;
		}
		
		CityMonsterVO vo = CityMonsterProxy.instance.getMonsterVOByPos(area.placeID);
		MonsterVO mvo = MonsterProxy.instance.getMonsterVOByID(vo.monsterID);



		RuntimeAni ani = _sprite.GetComponent<RuntimeAni>();
		ani.init(mvo.idelSprite,mvo.aniVO.numW_idel,mvo.aniVO.numH_idel,mvo.aniVO.totalNum_idel, mvo.aniVO.duration_idel / 1000f);
		
		hasAni = true;
	}


	private void onFightMonster(TEvent e){
		
		data.InsideMonster imDaya = (e.data as data.CmdRspMonsterInsideAttack).inside_monster_info;
		// Every monster receives each fight event, so this check keeps only the monster at the
		// attacked slot.
		if(imDaya.pos != area.placeID){
			
			return;
		}
		
		CityMonsterFight monsterFight = CityMonsterFight.create();
		monsterFight.depth = transform.parent.GetComponent<BuildingArea>().depth;
		monsterFight.transform.position = transform.parent.position;
		monsterFight.data = e.data as data.CmdRspMonsterInsideAttack;
		
		setVisible(false);
		tile.enabled = true;
		// The tile is enabled but fully transparent. When hp reached zero, the delayed callback
		// adds FadeIn to it after 5.02 seconds.
		tile.color = new Color(0,0,0,0);
		DelayCall.call(delegate(System.Object p) {
			
			if(imDaya.nleft_hp <= 0){
				
				tile.gameObject.AddComponent<FadeIn>();
			} else {
				setVisible(true);
			}
			
		}, 5.02f);
	}
	
	private void becomeVisible(){
		setVisible(true);
		setAni();
	}
	
	public void setVisible(bool value){

		// Delayed callbacks can arrive after destruction, and _destroyed stops them from touching
		// removed children.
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


		// On destroy, an outer slot shows its tile again and an inner slot keeps it hidden.
		if(area.isOutside){

			if(tile != null){

				tile.enabled = true;
			}

		} else {

			if(tile != null){
			
				tile.enabled = false;
			}
		}




		if(CityMonsterService.hasInstance()){

			CityMonsterService.instance.removeEventListener("ON_CITY_MONSTER_UPDATE", onUpdate);
			CityMonsterService.instance.removeEventListener("ON_FIGHT_CITY_MONSTER", onFightMonster);
			CityMonsterService.instance.removeEventListener("ON_NEW_ZONE_UNLOCKED", onUnlocked);
		}

		_destroyed = true;
	}
}
