/*
 * Shows an attack panel for one map monster and lets the player send their hero against it. Start
 * checks for a hero, subscribes to map changes and raises the _invalidate flag. The next Update
 * then calls refreshView, which fills the static monster and hero details and starts a
 * once-per-second coroutine for energy, time left, energy cost and button states. Map-change
 * events for this monster's tile either refresh the panel or close it when the tile no longer
 * holds battle info. Attacking goes through toAtk, which checks hero status, distance and despawn
 * time. confirmAtk then fills BattleTroopSession and opens BattleTroopView.
 */
using data;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HeroTroopView : MonoBehaviour
{
    /// <summary>
    /// Dirty flag read by Update, so the first refresh happens on the frame after Start rather than
    /// inside it.
    /// </summary>
    private bool _invalidate;

    /// <summary>
    /// Handle of the running updateEnergyAndLeftTime loop, kept so a later refresh can stop it
    /// before starting another.
    /// </summary>
    private Coroutine _cor;

    public MapMonsterNode data;

    public static HeroTroopView create()
    {
        GameObject original = Resources.Load<GameObject>("ui/battle/HeroTroopView");
        GameObject gameObject = UnityEngine.Object.Instantiate(original) as GameObject;
        return gameObject.GetComponent<HeroTroopView>();
    }

    private void Start()
    {
        // Without a hero the panel closes and returns before subscribing or setting _invalidate,
        // so it never draws.
        if (!HeroService.GetInstance.hasHero)
        {
            Alert.Show(null, "com@NoHeroToAtkMonster", null, string.Empty);
            this.close();
            return;
        }
        BattleService.Instance.addEventListener("ON_MAP_INFO_CHANGE", new Action<TEvent>(this.onMapChange));
        this._invalidate = true;

        // Scrolls the content back to the top, since a vertical normalized position of 1 is the
        // top edge.
        this.transform.Find("Panel/mask").GetComponent<ScrollRect>().verticalNormalizedPosition = 1f;
    }

    private void OnDestroy()
    {
        BattleService.Instance.removeEventListener("ON_MAP_INFO_CHANGE", new Action<TEvent>(this.onMapChange));
    }

    private void onMapChange(TEvent e)
    {
        // The event carries the position keys of the tiles that changed; the panel reacts only if
        // its own monster's key is among them.
        List<string> list = e.data as List<string>;
        string key = PositionUtil.positionToKey(this.data.position);
        if (list.IndexOf(key) >= 0)
        {
            // No battle info left at this position means the monster is gone, so the panel closes
            // instead of redrawing.
            if (BattleService.Instance.getBattleMapInfo(this.data.position) == null)
            {
                this.close();
                return;
            }
            this.refreshView();
        }
    }

    private void Update()
    {
        if (this._invalidate)
        {
            this.refreshView();
        }
    }

    private void refreshView()
    {
        this._invalidate = false;
        // Stopping the old coroutine keeps a single per-second loop running no matter how many
        // times the view refreshes.
        if (this._cor != null)
        {
            base.StopCoroutine(this._cor);
        }
        this._cor = base.StartCoroutine(updateEnergyAndLeftTime());
        MonsterVO monsterVOByID = MonsterProxy.instance.getMonsterVOByID(this.data.res_id);
        this.GetTText("Panel/nameTxt").text = LM.getText("com@attack:", monsterVOByID.name);
        // Award icons 0 to 3 map to the render1 to render4 slots.
        for (int i = 0; i < 4; i++)
        {
            this.GetTImage("Panel/mask/content/Panel/list/render" + (i + 1) + "/icon").sprite = TResources.loadSprite(monsterVOByID.awardIcons[i], "png");
        }
        this.GetTText("Panel/mask/content/Panel/posTxt").text = PositionUtil.getStr(this.data.position);

        if (HeroService.GetInstance.heroInfo != null)
        {
            this.GetTText("Panel/mask/content/Panel/infoPanel/nameTxt1").text = HeroService.GetInstance.heroInfo.hero_name;
            this.GetTText("Panel/mask/content/Panel/infoPanel/lvTxt1").text = LM.getText("com@buildLv", HeroService.GetInstance.heroInfo.hero_level.ToString());
        }

        this.GetTText("Panel/mask/content/Panel/infoPanel/nameTxt2").text = monsterVOByID.name;
        this.GetTText("Panel/mask/content/Panel/infoPanel/lvTxt2").text = LM.getText("com@buildLv", monsterVOByID.level.ToString());

        if (HeroService.GetInstance.heroInfo != null)
        {
            this.GetTImage("Panel/mask/content/Panel/infoPanel/icon1/Image").sprite = TResources.loadSprite("icon/hero/head/" + HeroService.GetInstance.heroInfo.hero_id, "png");
        }
        this.GetTImage("Panel/mask/content/Panel/infoPanel/icon2/Image").sprite = TResources.loadSprite(monsterVOByID.icon, "png");
        // The bar holds the fraction of HP left, for example 500 of 2000 HP gives 0.25.
        this.GetTSlider("Panel/mask/content/Panel/infoPanel/TProgressBar").value = ((float)this.data.lefthp * 1f / (float)monsterVOByID.hp);
        string text = ((float)this.data.lefthp * 1f / (float)monsterVOByID.hp * 100f).ToString("0.00");
        // Drops a zero fraction, so 25.00 becomes 25 while 33.33 stays as it is.
        text = text.Replace(".00", string.Empty);
        this.GetTText("Panel/mask/content/Panel/infoPanel/lifeTxt").text = LM.getText("com@hp:", text + "%");

        this.GetTText("Panel/mask/content/btns/Panel/atkBtn1/Text").text = LM.getText("com@attack");
        this.GetTUI<PosBtn>("Panel/PosBtn").pos = this.data.position;
        this.GetTText("Panel/mask/content/Panel/diff/suggestTroop/Text").text = monsterVOByID.suggestion;
        this.GetTText("Panel/mask/content/Panel/diff/difficulty/txt2").text = monsterVOByID.difficulty;

        MonsterVO mVO = monsterVOByID;
        SpriteRenderer spriteRender1 = transform.Find("Panel/mask/content/Panel/infoPanel/ani").GetComponent<SpriteRenderer>();
        spriteRender1.GetComponent<RuntimeAni>().init(mVO.idelSprite, mVO.aniVO.numW_idel, mVO.aniVO.numH_idel, mVO.aniVO.totalNum_idel, mVO.aniVO.duration_idel/1000f);
        // The idle animation starts fully transparent and fadeIn then raises its alpha.
        spriteRender1.color = new Color(1, 1, 1, 0);
        StartCoroutine(fadeIn(spriteRender1));
    }

    private IEnumerator fadeIn(SpriteRenderer _render)
    {
        // Adds 0.03 alpha per frame, so reaching 1 from 0 takes about 34 frames.
        while (_render.color.a < 1)
        {
            Color c = _render.color;
            c.a = c.a + 0.03f;
            _render.color = c;
            yield return null;
        }
    }
    private float marchTime
    {
        get
        {
            // The buff total is divided by 10000, so a total of 2500 is passed on as 0.25.
            float buff = CalBuffUtil.getMartchSpeedTotalBuff(true) / 10000f;

            float totalTime = (WorldDistance.getRealMarchTimeForHero(LoginService.Instance.userPosition, this.data.position, buff));
            return totalTime;
        }
    }

    private IEnumerator updateEnergyAndLeftTime()
    {
        // Runs for as long as the coroutine is alive and updates once per second. Nothing is
        // updated while login info is missing.
        while (true)
        {
            if (LoginService.hasInstance && LoginService.Instance.loginInfo != null)
            {
                if (HeroService.GetInstance.heroInfo != null)
                {
                    this.transform.Find("Panel/mask/content/energy/TProgressBar").GetComponent<Slider>().value = (float)HeroService.GetInstance.heroInfo.energy * 1f / (float)LoginService.Instance.loginInfo.home_user_data.hero_change_info.hero_energy_max;
                    this.transform.Find("Panel/mask/content/energy/energyTxt").GetComponent<Text>().text = HeroService.GetInstance.heroInfo.energy + "/" + LoginService.Instance.loginInfo.home_user_data.hero_change_info.hero_energy_max;
                }
                // Seconds until the monster despawns, clamped at zero so an expired monster shows
                // no negative time.
                int leftSeconds = (int)this.data.dispear_time - LoginService.Instance.serverTime;
                if (leftSeconds < 0)
                {
                    leftSeconds = 0;
                }
                this.GetTText("Panel/mask/content/Panel/infoPanel/leftTimeInfo/leftTimeTxt").text = LM.getText("com@leftTime:", DateUtil.getTimeStr(leftSeconds));
                refreshEnergy();
            }
            yield return new WaitForSeconds(1f);
        }
    }

    private void refreshEnergy()
    {
        MonsterVO monsterVOByID = MonsterProxy.instance.getMonsterVOByID(this.data.res_id);
        // Cost is needPower scaled down by buff 38. For example, needPower 10 with a buff of 2500
        // gives 100000 / 12500 = 8. The int cast truncates any fraction.
        float scaledPower = monsterVOByID.needPower * 10000f;
        int energyCost = (int)(scaledPower / (10000f + CalBuffUtil.getTotalBuff(new List<int>
        {
            38
        }, null, false)));
        this.GetTText("Panel/mask/content/btns/Panel/atkBtn1/energyTxt").text = energyCost.ToString();
        this.GetTText("Panel/mask/content/btns/Panel/atkBtn1/timeTxt").text = LM.getText("com@time:", DateUtil.getTimeStr((int)this.marchTime));
        // Attacking is only enabled when the player and the monster share the same k coordinate.
        bool inMyKingdom = LoginService.Instance.userPosition.k == this.data.position.k;
        bool heroReady = HeroService.GetInstance.heroInfo != null && HeroService.GetInstance.heroInfo.status == 0;
        // The notice appears when there is no hero or the hero's status is not 0. Its text is
        // status-specific only when a hero exists.
        this.transform.Find("Panel/mask/content/btns/noHeroTxt").gameObject.SetActive(!heroReady);
        if (!heroReady && HeroService.GetInstance.heroInfo != null)
        {
            this.transform.Find("Panel/mask/content/btns/noHeroTxt").GetComponent<Text>().text = LM.getText("com@heroStatus" + HeroService.GetInstance.heroInfo.status);
        }
        // The energy warning appears only for a ready hero whose energy is below the computed
        // cost.
        this.transform.Find("Panel/mask/content/btns/noEnergyTxt").gameObject.SetActive(heroReady && (HeroService.GetInstance.heroInfo.energy < energyCost));
        // The button is disabled when a hero exists but lacks energy. Otherwise it follows the
        // same-kingdom check.
        bool interactable = (HeroService.GetInstance.heroInfo != null && HeroService.GetInstance.heroInfo.energy < energyCost) ? false : inMyKingdom;
        this.transform.Find("Panel/mask/content/btns/Panel/atkBtn1").GetComponent<Button>().interactable = interactable;
        bool active = HeroService.GetInstance.heroInfo != null && HeroService.GetInstance.heroInfo.status == 0;
        this.transform.Find("Panel/mask/content/btns/Panel/atkBtn1").gameObject.SetActive(active);
    }

    public void addEnergy()
    {
        // At or above the max energy, only an alert is shown. Otherwise the add-energy view opens
        // and keeps this panel as its preView.
        if (HeroService.GetInstance.heroInfo.energy >= LoginService.Instance.loginInfo.home_user_data.hero_change_info.hero_energy_max)
        {
            Alert.Show(null, LM.getText("com@energyFull"), null, string.Empty);
        }
        else
        {
            AddHeroEnergyOrExpView addHeroEnergyOrExpView = AddHeroEnergyOrExpView.create();
            addHeroEnergyOrExpView.type = HeroEnergyOrExpType.ENERGY;
            addHeroEnergyOrExpView.GetComponent<PreView>().preView = base.gameObject;
        }
    }

    public void close()
    {
        UnityEngine.Object.Destroy(base.gameObject);
    }

    public void onInfo()
    {
        MonsterVO monsterVOByID = MonsterProxy.instance.getMonsterVOByID(this.data.res_id);
        MonsterInfoView monsterInfoView = MonsterInfoView.create();
        monsterInfoView.data = monsterVOByID;
        monsterInfoView.GetComponent<PreView>().preView = base.gameObject;
    }

    /// <summary>
    /// This panel closes before the skill tree view opens.
    /// </summary>
    public void research()
    {
        close();
        HeroSkillTreeView.create();
    }

    public void atk1()
    {
        this.toAtk(12);
    }

    private void toAtk(int actionType)
    {
        if (HeroService.GetInstance.heroInfo == null || HeroService.GetInstance.heroInfo.status != 0)
        {
            Alert.Show(null, LM.getText("com@heroDisabled"), null, string.Empty);
            this.close();
            return;
        }
        float marchTime = this.marchTime;
        if (!WorldDistance.canMarch(marchTime))
        {
            Alert.Show(null, LM.getText("com@toFarToMarch"), null, string.Empty);
            this.close();
            return;
        }
        // Asks for confirmation when the march would take at least as long as the monster has
        // left. For example, with 60 s left a 75 s march triggers the alert. A monster already
        // past its despawn time is attacked without asking.
        if ((int)this.data.dispear_time > LoginService.Instance.serverTime)
        {
            if (marchTime >= (float)((int)this.data.dispear_time - LoginService.Instance.serverTime))
            {
                Alert.Show(LM.getText("com@MFTimeAlert"), new Action<object>(this.confirmAtk), null, null, string.Empty, string.Empty);
            }
            else
            {
                this.confirmAtk(null);
            }
        }
        else
        {
            this.confirmAtk(null);
        }
    }

    private void confirmAtk(object p)
    {
        // The troop session is filled before BattleTroopView is created and given the target
        // position.
        BattleTroopSession.instance.reason = SendTroopReasoinEnum.MF;
        BattleTroopSession.instance.armyActionType = 12;
        BattleTroopSession.instance.monsterID = this.data.res_id;
        BattleTroopView.create().targetPos = this.data.position;
        // The panel is destroyed 0.085 s later rather than at once.
        UnityEngine.Object.Destroy(gameObject, 0.085f);
    }

}
