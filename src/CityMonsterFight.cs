/*
 * Plays a short fight scene between the hero and a city monster from an attack response held in
 * data: the monster's attack frames, floating damage words for the troops the hero lost and for
 * the monster, and the monster's death frames when its remaining HP is zero. create loads and
 * instantiates the prefab. Start hides the root sprite, builds the view, schedules removeSelf
 * after 5 seconds and starts two coroutines that spawn the damage words. Update then checks once,
 * 3 seconds after refreshView, whether to switch to the die animation. data must be set before
 * Start, since the virtual properties read from it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using data;

public class CityMonsterFight : MonoBehaviour
{
    public AudioClip atkSound;
    public AudioClip dieSound;
    public GameObject bloodWordPrefab;
    public static CityMonsterFight instance;
    public int depth;
    public CmdRspMonsterInsideAttack data;
    private float beginTime;
    /// <summary>
    /// 1 means the die check is still pending and 2 means it has run, so checkPlayDieAni acts at
    /// most once per object.
    /// </summary>
    private int _state = 1;
    protected virtual void Awake()
    {
        instance = this;
    }

    public static CityMonsterFight create()
    {
        GameObject _src = Resources.Load<GameObject> ("city/CityMonsterFight");
        GameObject _obj = (GameObject)Instantiate (_src);
        return _obj.GetComponent<CityMonsterFight> ();
    }

    protected void Start()
    {
        GetComponent<SpriteRenderer>().enabled = false;
        refreshView();
        // The 5 second lifetime outlasts the longest damage-word schedule, which is 3.5 seconds.
        Invoke("removeSelf", 5);
        StartCoroutine(showHeroLife());
        StartCoroutine(showMonsterLife());
    }

    protected virtual ulong leftHP
    {
        get { 
            return data.inside_monster_info.nleft_hp;
        }
    }

    protected virtual int monsterResID
    {
        get { 
            return MonsterProxy.instance.getMonsterVOByID (data.inside_monster_info.monster_id).resID;
        }
    }

    protected virtual ulong loseHP
    {
        get { 
            return data.inside_monster_info.nloss_hp;
        }
    }

    protected virtual List<ArmyResult> armyResult
    {
        get { 
            return data.army_result;
        }
    }

    protected virtual void refreshView()
    {
        beginTime = Time.time;
        // A fresh MonsterVO is built with only the resource id set, and its attack sheet and frame
        // grid are handed to RuntimeAni; the duration is divided by 1000, so it is in milliseconds
        // and RuntimeAni takes seconds.
        MonsterVO _vo = new MonsterVO ();
        _vo.resID = monsterResID;
        RuntimeAni _ani = transform.Find ("monster/ani").GetComponent<RuntimeAni>();
        _ani.init (_vo.atkSprite, _vo.aniVO.numW_atk, _vo.aniVO.numH_atk, _vo.aniVO.totalNum_atk, _vo.aniVO.duration_atk / 1000f);
        DebugUtil.Log ("play monster atk ani");
        // Any copy of the attack clip that is already playing is silenced before the clip is
        // played again.
        AudioSource _as = SoundManager.instance.playingSoundList.Find (p => p.clip == this.atkSound);
        if (_as != null) {
            _as.volume = 0;
        }
        SoundManager.playSound (atkSound, 0);
        SpriteRenderer[] _allRender = transform.GetComponentsInChildren<SpriteRenderer> ();
        foreach (SpriteRenderer _s in _allRender) {
            // Each child's order is shifted by depth * 5 so that later fights draw above earlier
            // ones; for example, depth 2 and a child order of 3 give 13.
            _s.sortingOrder = depth * 5 + _s.sortingOrder;
        }
    }

    public virtual void removeSelf()
    {
        Destroy(gameObject);
    }

    protected void Update()
    {
        checkPlayDieAni();
    }

    protected virtual void checkPlayDieAni()
    {
        // Elapsed time is measured from beginTime, which refreshView sets.
        float _runtimeT = Time.time - beginTime;
        if (_state == 1 && _runtimeT >= 3)
        {
            _state = 2;
            // leftHP is unsigned, so this test passes only when it is exactly 0.
            if (leftHP <= 0)
            {
                MonsterVO _vo = new MonsterVO ();
                _vo.resID = monsterResID;
                RuntimeAni _ani = transform.Find ("monster/ani").GetComponent<RuntimeAni>();
                _ani.loop = false;
                _ani.init (_vo.dieSprite, _vo.aniVO.numW_die, _vo.aniVO.numH_die, _vo.aniVO.totalNum_die, _vo.aniVO.duration_die / 1000f);
                DebugUtil.Log ("play monster die ani");
                // The hero's Animator is told to end its attack state while the monster plays its
                // death frames.
                transform.Find("hero/ani").GetComponent<Animator>().SetTrigger("atk_end");
                AudioSource _as = SoundManager.instance.playingSoundList.Find (p => p.clip == this.atkSound);
                if (_as != null) {
                    _as.volume = 0;
                }
                SoundManager.playSound(dieSound, 0);
            }
        }
    }

    protected virtual void OnDestroy()
    {
        if (SoundManager.instance == null) {
            return;
        }
        // The attack clip is silenced when the scene is destroyed. When no SoundManager exists the
        // method returns early and instance is left set.
        AudioSource _as = SoundManager.instance.playingSoundList.Find (p => p.clip == this.atkSound);
        if (_as != null) {
            _as.volume = 0;
        }
        instance = null;
    }

    IEnumerator showHeroLife()
    {
        // Only army entries that actually lost troops get a damage word.
        List<ArmyResult> army_result = new List<ArmyResult>();
        armyResult.ForEach((p) =>
        {
            if (p.armylose > 0)
            {
                army_result.Add(p);
            }
        });
        // The words are spread over 3.5 seconds if the monster survived and 2.5 seconds if it
        // died; for example, 2.5 seconds with 5 entries gives one word every 0.5 seconds. With no
        // entries, the division gives infinity, but the loop never runs.
        float time = leftHP > 0 ? 3.5f : 2.5f;
        float interval = time / army_result.Count;
        for (int i = 0; i < army_result.Count; i ++)
        {
            yield return new WaitForSeconds (interval);
            int lose = army_result [i].armylose;
            string icon = BattleUnitProxy.instance.getUnitVOByID (army_result [i].type).smallIcon;
            GameObject _go = Instantiate (bloodWordPrefab) as GameObject;
            // Passing false keeps the prefab's local layout under the panel, and the word is then
            // moved to the playerLifePos marker.
            _go.transform.SetParent (transform.Find("Canvas/Panel"), false);
            _go.transform.localPosition = transform.Find("Canvas/Panel/playerLifePos").localPosition;
            _go.GetComponent<BloodWords>().text = "-" + lose.ToString();
            _go.GetComponent<BloodWords>().unitIcon.sprite = TResources.loadSprite(icon, "png");
        }
    }

    IEnumerator showMonsterLife()
    {
        float time = leftHP > 0 ? 3.2f : 2.2f;
        ulong loseLife = loseHP;
        // num is 1 in both branches, so the whole loss appears as a single word after 3.2 or 2.2
        // seconds.
        int num = leftHP > 0 ? 1 : 1;
        float interval = time / num;
        for (int i = 0; i < num; i ++)
        {
            yield return new WaitForSeconds (interval);
            ulong lose = loseLife / (ulong)num;
            // A loss of 0 is shown as 1.
            if (lose <= 0)
            {
                lose = 1;
            }
            GameObject _go = Instantiate (bloodWordPrefab) as GameObject;
            _go.transform.SetParent (transform.Find("Canvas/Panel"), false);
            _go.transform.localPosition = transform.Find("Canvas/Panel/monsterLifePos").localPosition;
            _go.GetComponent<BloodWords>().text = "-" + GetFormated(lose);
            _go.GetComponent<BloodWords>().unitIcon.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Formats the value as a plain decimal string with no grouping.
    /// </summary>
    public static string GetFormated(ulong uValue)
    {
        string strRet = uValue.ToString();
        return strRet;
    }
}
