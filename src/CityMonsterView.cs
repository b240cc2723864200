/*
 * Shows a popup for the city monster at slot pos. It lists the monster's name, four award icons,
 * hero and monster portraits and levels, a suggested troop, the difficulty, an HP bar, and an idle
 * animation that fades in. pos must be set before Start, which calls refreshView. Monster data
 * comes from CityMonsterProxy by slot and then from MonsterProxy by id, and remaining HP comes
 * from CityMonsterService when it has live data for the slot. atk hands the target to
 * BattleTroopSession, opens BattleTroopView and destroys the popup shortly afterwards; close
 * destroys it at once.
 */
using UnityEngine;
using System.Collections;

public class CityMonsterView : MonoBehaviour {

    public int pos;

	void Start () {
        refreshView();
	}

    public static CityMonsterView create()
    {
        GameObject _src = Resources.Load<GameObject> ("ui/building/mf/CityMonsterView");
        GameObject _obj = (GameObject)Instantiate (_src);
        return _obj.GetComponent<CityMonsterView> ();
    }

				/// <summary>
				/// Puts the popup into its normal-monster layout: the attack button, award list,
				/// difficulty and suggestion are shown, and the boss award panel and boss button
				/// are hidden.
				/// </summary>
				private void updateView() {
								Transform _trans = this.transform.Find ("Panel/mask/content");
								_trans.Find("Panel/Panel/difficulty").gameObject.SetActive(true);
								_trans.Find("Panel/Panel/suggestTroop").gameObject.SetActive(true);
								_trans.Find("Panel/Text").gameObject.SetActive(true);
								_trans.Find ("btns/atkBtn1").gameObject.SetActive (true);
								_trans.Find ("Panel/list").gameObject.SetActive (true);
								_trans.Find ("Panel/Panel").gameObject.SetActive (true);
								_trans.Find ("Panel/bossAwardPanel").gameObject.SetActive (false);
								_trans.Find ("btns/bossBtn").gameObject.SetActive (false);
				}

    private void refreshView()
    {
        updateView ();
        int monsterID = CityMonsterProxy.instance.getMonsterVOByPos (pos).monsterID;
        MonsterVO vo = MonsterProxy.instance.getMonsterVOByID (monsterID);
        this.GetTText ("Panel/nameTxt").text = LM.getText ("com@attack:", vo.name);
        // The loop reads vo.awardIcons[0..3] into list slots render1 to render4, so the monster
        // needs at least four award icons.
        for (int i = 0; i < 4;i ++)
        {
            this.GetTImage ("Panel/mask/content/Panel/list/render" + (i + 1) + "/icon").sprite = TResources.loadSprite (vo.awardIcons [i], "png");
        }
        // When no hero info exists, the hero name, level and head keep whatever the prefab shows.
        if (TInstanceWithEventDispatcher<HeroService>.GetInstance.heroInfo != null)
        {
            this.GetTText ("Panel/mask/content/Panel/infoPanel/nameTxt1").text = TInstanceWithEventDispatcher<HeroService>.GetInstance.heroInfo.hero_name;
            this.GetTText ("Panel/mask/content/Panel/infoPanel/lvTxt1").text = LM.getText ("com@buildLv", TInstanceWithEventDispatcher<HeroService>.GetInstance.heroInfo.hero_level.ToString ());
        }
        this.GetTText ("Panel/mask/content/Panel/infoPanel/nameTxt2").text = vo.name;
        this.GetTText ("Panel/mask/content/Panel/infoPanel/lvTxt2").text = LM.getText ("com@buildLv", vo.level.ToString ());
        if (TInstanceWithEventDispatcher<HeroService>.GetInstance.heroInfo != null)
        {
            this.GetTImage ("Panel/mask/content/Panel/infoPanel/icon1/Image").sprite = TResources.loadSprite ("icon/hero/head/" + TInstanceWithEventDispatcher<HeroService>.GetInstance.heroInfo.hero_id, "png");
        }
        this.GetTImage ("Panel/mask/content/Panel/infoPanel/icon2/Image").sprite = TResources.loadSprite (vo.icon, "png");
        this.GetTText("Panel/mask/content/Panel/Panel/suggestTroop/Text").text = vo.suggestion;
        this.GetTText("Panel/mask/content/Panel/Panel/difficulty/txt2").text = vo.difficulty;
        // HP defaults to the monster's full hp and is replaced by nleft_hp when the service has a
        // record for this slot.
        ulong leftHP = vo.hp;
        data.InsideMonster m = CityMonsterService.instance.getDataByPos (pos);
        if (m != null)
        {
            leftHP = m.nleft_hp;
        }
        // The slider takes the fraction directly. The label uses the same fraction as a percentage
        // with two decimals, then drops a ".00" ending: 250 of 1000 gives "25.00", which becomes
        // "25%", while 335 of 1000 stays "33.50%".
        this.GetTSlider ("Panel/mask/content/Panel/infoPanel/TProgressBar").value = (leftHP * 1.0f) / vo.hp;
        string str = ((leftHP * 1.0f) / vo.hp * 100f).ToString ("0.00");
        str = str.Replace (".00", string.Empty);
        this.GetTText("Panel/mask/content/Panel/infoPanel/TProgressBar/lifeTxt").text = LM.getText("com@hp:", str + "%");
        // Attacking needs a hero whose status is 0. Otherwise the button is disabled and noHeroTxt
        // is shown, with a status-specific text when a hero exists.
        bool isHeroCanAtk = TInstanceWithEventDispatcher<HeroService>.GetInstance.heroInfo != null && TInstanceWithEventDispatcher<HeroService>.GetInstance.heroInfo.status == 0;
        transform.Find ("Panel/mask/content/btns/atkBtn1").GetComponent<UnityEngine.UI.Button>().interactable = isHeroCanAtk;
        transform.Find ("Panel/mask/content/btns/noHeroTxt").gameObject.SetActive (!isHeroCanAtk);
        if (!isHeroCanAtk && TInstanceWithEventDispatcher<HeroService>.GetInstance.heroInfo != null) {
            transform.Find ("Panel/mask/content/btns/noHeroTxt").GetComponent<UnityEngine.UI.Text>().text = LM.getText ("com@heroStatus" + TInstanceWithEventDispatcher<HeroService>.GetInstance.heroInfo.status);
        }

        MonsterVO monsterVO = vo;
        SpriteRenderer render = transform.Find ("Panel/mask/content/Panel/infoPanel/ani").GetComponent<SpriteRenderer>();
        render.GetComponent<RuntimeAni>().init (monsterVO.idelSprite, monsterVO.aniVO.numW_idel, monsterVO.aniVO.numH_idel, monsterVO.aniVO.totalNum_idel, monsterVO.aniVO.duration_idel / 1000f);
        // The animation starts fully transparent and fadeIn raises it.
        render.color = new Color (1, 1, 1, 0);
        StartCoroutine (fadeIn (render));
    }

    IEnumerator fadeIn(SpriteRenderer _render)
    {
        // Alpha rises by 0.03 each frame, so it reaches 1 after about 34 frames, and the loop
        // stops once alpha is at least 1.
        while (_render.color.a < 1) {
            Color _c = _render.color;
            _c.a += 0.03f;
            _render.color = _c;
            yield return null;
        }
    }

    public void atk()
    {
        // A disabled popup ignores attack clicks.
        if (!this.enabled) {
            return;
        }
        // The session records the slot, the monster id and the CITY_MF reason before
        // BattleTroopView is created.
        BattleTroopSession.instance.cityMonsterPos = pos;
        BattleTroopSession.instance.monsterID = CityMonsterProxy.instance.getMonsterVOByPos (pos).monsterID;
        BattleTroopSession.instance.reason = SendTroopReasoinEnum.CITY_MF;
        BattleTroopView _btv = BattleTroopView.create ();
        _btv.targetPos = null;
        // The popup is removed after a 0.085 second delay rather than at once.
        Destroy (this.gameObject, 0.085f);
    }

    public void close()
    {
        Destroy (this.gameObject);
    }
}
