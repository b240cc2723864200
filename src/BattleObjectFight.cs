/*
 * Plays a monster's attack animation at a battle tile, then its death animation three seconds
 * after the attack began. Setting data marks the view dirty, and Update rebuilds it. A rebuild
 * reloads the sprite sheet only when the monster's resource ID changes, places the object in the
 * world, and starts the attack sound after muting any copy already playing. checkPlayDieAni runs
 * every frame but acts only once, and shows the death only if the tile has no monster node.
 */
using UnityEngine;

public class BattleObjectFight : MonoBehaviour {
	public AudioClip atkSound;
	public AudioClip dieSound;

	private AtkAniData _data;
	protected bool _invalidate;
	/// <summary>
	/// The resource ID of the loaded attack sheet, compared so that a refresh reloads the sheet
	/// only when the monster changes.
	/// </summary>
	private int _lastMonsterID = 0;
	/// <summary>
	/// Only the step from 1 to 2 is made in this class.
	/// </summary>
	private int _state = 1;//0未播放过,1进攻播放,2死亡播放,3失效了，待去除对象
	void Start(){
		// data must already be set by this first frame, because refreshView reads data.aniParam
		// and data.startPos.
		GetComponent<SpriteRenderer>().enabled = false;
		refreshView();
	}

	public AtkAniData data{
		get{ return _data; }
		set{
			// Assigning the same reference again does not mark the view dirty.
			if(value != _data){
				_data = value;
				_invalidate = true;
			}
		}
	}

	void Update(){
		if(_invalidate){
			refreshView();
		}
		checkPlayDieAni();
	}

	protected virtual void refreshView(){
		_invalidate = false;
		MonsterVO vo = MonsterProxy.instance.getMonsterVOByID(data.aniParam);

		if(_lastMonsterID != vo.resID){
			_lastMonsterID = vo.resID;
			RuntimeAni ani = transform.Find("monster").GetComponent<RuntimeAni>();
			// Durations are stored in milliseconds and divided by 1000f to get seconds; for
			// example, 800 becomes 0.8.
			ani.init(vo.atkSprite,vo.aniVO.numW_atk,vo.aniVO.numH_atk,vo.aniVO.totalNum_atk,vo.aniVO.duration_atk/1000f);
			DebugUtil.Log("play monster atk ani");
		}
		Vector3 pos = ISOUtil.isoToScreen(getGlobalISOPos(data.startPos.k,data.startPos.x,data.startPos.y));
		pos.z = -0.5f;
		GameObject world = GameObject.FindGameObjectWithTag("GlobalWorld");
		transform.SetParent(world.transform);
		transform.localPosition = pos;
		// Any copy of the attack clip that is still playing is silenced before a new one starts,
		// so overlapping attacks do not stack the sound.
		AudioSource asound = SoundManager.instance.playingSoundList.Find((AudioSource p)=>p.clip == atkSound);
		if(asound != null){
			asound.volume = 0f;
		}
		SoundManager.playSound(atkSound,0);
	}

	public virtual void removeSelf(){
		Destroy(gameObject);
	}

	protected virtual void checkPlayDieAni(){
		// With a beginTime of 100, this fires once serverTime reaches 103. _state changes before
		// the tile check, so if a monster node is still on the tile, the death animation is
		// skipped for good rather than retried.
		if(_state == 1 && (LoginService.Instance.serverTime - data.beginTime) >= 3){
			_state = 2;
			string key = PositionUtil.positionToKey(data.startPos);
			if(BattleService.Instance.mapInfoDic.ContainsKey(key) && BattleService.Instance.mapInfoDic[key].monsterNode == null){
				MonsterVO vo = MonsterProxy.instance.getMonsterVOByID(data.aniParam);

				RuntimeAni ani = transform.Find("monster").GetComponent<RuntimeAni>();
				ani.loop = false;
				ani.init(vo.dieSprite,vo.aniVO.numW_die,vo.aniVO.numH_die,vo.aniVO.totalNum_die,vo.aniVO.duration_die/1000f);
				DebugUtil.Log("play monster die ani");

				transform.Find("hero").GetComponent<Animator>().SetTrigger("atk_end");

				AudioSource asound = SoundManager.instance.playingSoundList.Find((AudioSource p)=>p.clip == atkSound);
				if(asound != null){
					asound.volume = 0f;
				}
				SoundManager.playSound(dieSound,0);
			}
		}
	}

	protected Vector3 getGlobalISOPos(int k,int x,int y){
		// 获取建筑地块宽度
		float tileSize = SetTileSize.instance.tileSize;
		Vector3 pos = BattleMapUtil.getGlobalISOPos(k,x,y,tileSize);
		return pos;
	}

	void OnDestroy(){
		// The sound manager may already be gone, for example during scene teardown, so the lookup
		// is skipped then.
		if(SoundManager.instance == null){
			return;
		}
		AudioSource asound = SoundManager.instance.playingSoundList.Find((AudioSource p)=>p.clip == atkSound);
		if(asound != null){
			asound.volume = 0f;
		}
	}
}
