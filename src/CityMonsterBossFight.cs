/*
 * Boss version of the city monster fight scene. It loads its own prefab and feeds the base class
 * from a CmdRspAttackMonsterBoss response. Awake stores the object in the static instance, and
 * OnDestroy clears it and mutes any playing attack sound. When the response has kill awards, hp
 * left reads as zero and the monster art comes from the response's layer.
 */
using UnityEngine;
using System.Collections.Generic;

public class CityMonsterBossFight : CityMonsterFight {

	public static CityMonsterBossFight instance;

	public data.CmdRspAttackMonsterBoss data;

	protected override void Awake() {
		
		instance = this;
	}
	
	public static CityMonsterBossFight create() {

		GameObject view						= Resources.Load<GameObject>("city/CityMonsterBossFight");
		GameObject instance                 = Instantiate(view) as GameObject;

		return instance.GetComponent<CityMonsterBossFight>();
	}


	protected override ulong leftHP{
		get{
			
			if(data.kill_award != null && data.kill_award.Count > 0){
				
				return 0;
			}
			
			return data.monster_boos_info.left_hp;
			
		}
	}

	protected override int monsterResID{

		get{

			// Layer defaults to 1. On a kill with boss info, the response layer is used; otherwise
			// the service's current layer is used when present.
			int layer = 1;

			if(data.kill_award != null && data.kill_award.Count > 0 && data.monster_boos_info != null){
				
				layer = data.monster_boos_info.layer;
			} else if(CityMonsterService.instance.monsterBossData != null){
				
				layer = CityMonsterService.instance.monsterBossData.layer;
			}
			
			return CityMonsterBossProxy.instance.getMonsterBossByID(layer).monsterResID;;
		}
	}

	protected override ulong loseHP{
		
		get{
			return data.loss_hp;
		}
	}

	protected override System.Collections.Generic.List<data.ArmyResult> armyResult{
		
		get{ return data.army_result; }
	}

	protected override void OnDestroy() {


		if (SoundManager.instance == null) {
			
			return;
		}

		// Mutes the SoundManager source that is still playing this fight's attack clip.
		var atkaudiosorce = SoundManager.instance.playingSoundList.Find(p => p.clip == atkSound);
		if (atkaudiosorce != null) {

			atkaudiosorce.volume = 0;
		} 

		instance = null;
	}
	
}
