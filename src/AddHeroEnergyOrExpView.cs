/*
 * Shows a popup for adding either hero energy or hero experience, chosen by the type field before
 * Start runs. Start sets the title and subscribes to hero and pack change events, and OnDestroy
 * unsubscribes. Each event only sets the _invalidate flag, and Update does one refreshView on the
 * next frame. refreshView fills the quick-buy list, shows the panel matching the type and draws
 * both progress bars. In energy mode it also restarts a coroutine that redraws the energy bar
 * every second and closes the popup once energy reaches its maximum.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class AddHeroEnergyOrExpView : MonoBehaviour {

    /// <summary>
    /// 0:energy   1:exp
    /// </summary>
    public HeroEnergyOrExpType type;


    /// <summary>
    /// Dirty flag set by Start and by both event handlers. Update clears it through refreshView, so
    /// several events in one frame lead to a single refresh.
    /// </summary>
    private bool _invalidate = false;
    /// <summary>
    /// Handle of the running updateEnergy loop, kept so refreshView can stop it before starting a
    /// new one.
    /// </summary>
    private Coroutine _cor;
    /// <summary>
    /// Loads the prefab from Resources, instantiates it and returns its component. Set type on the
    /// result before its Start runs, because Start reads it.
    /// </summary>
    public static AddHeroEnergyOrExpView create () {
        GameObject go = Resources.Load<GameObject> ("ui/hero/AddHeroEnergyOrExpView");
        GameObject ins = Instantiate (go) as GameObject;
        return ins.GetComponent<AddHeroEnergyOrExpView> ();
    }

    /// <summary>
    /// Selects the function id passed to GetALLQuickBuyItemVOByFuncID: EXP gives 25, ENERGY gives
    /// 58, and any other type gives 0.
    /// </summary>
    private int funcID {
        get {
            if (type == HeroEnergyOrExpType.EXP) {
                return 25;
            } else if (type == HeroEnergyOrExpType.ENERGY) {
                return 58;
            } else {
                return 0;
            }
        }
    }

    void Start () {
        if (type == HeroEnergyOrExpType.EXP) {
            LM.setText (this.GetTText ("ViewTopUI/nameTxt"), "com@addExp");
        }
        if (type == HeroEnergyOrExpType.ENERGY) {
            LM.setText (this.GetTText ("ViewTopUI/nameTxt"), "com@addEng");
        }
        _invalidate = true;
        // Each listener added here is removed in OnDestroy, so the two lists must change together.
        TInstanceWithEventDispatcher<HeroService>.GetInstance.AddEventListener ("HERO_INFO_UPDATE", onHeroInfoChange);
        TInstanceWithEventDispatcher<PackService>.GetInstance.AddEventListener ("ON_USER_PACK_CHANGE", onPackChange);
    }
    private void onPackChange(TEvent e){
        _invalidate = true;
    }
    void OnDestroy () {
        TInstanceWithEventDispatcher<HeroService>.GetInstance.RemoveEventListener ("HERO_INFO_UPDATE", onHeroInfoChange);
        TInstanceWithEventDispatcher<PackService>.GetInstance.RemoveEventListener ("ON_USER_PACK_CHANGE", onPackChange);
    }

    private void onHeroInfoChange (TEvent e) {
        // In EXP mode, once the hero is at level 50 or above, the popup shows an alert and
        // destroys itself.
        if (LoginService.Instance.loginInfo.home_user_data.hero_info.hero_level >= 50 && type == HeroEnergyOrExpType.EXP) {
            Alert.Show (null, LM.getText ("com@maxLevelTxt"), null, string.Empty);
            Destroy (gameObject);
        }
        _invalidate = true;
    }

    void Update () {
        if (_invalidate) {
            refreshView ();
        }
    }

    private void refreshView () {
        _invalidate = false;

        // With no hero there is nothing to show, so the popup closes instead of reading heroInfo.
        if (!TInstanceWithEventDispatcher<HeroService>.GetInstance.hasHero) {
            close ();
            return;
        }

        SimpleVList list = this.GetTUI<SimpleVList> ("mask/list");
        list.dataProvider = DataProviderUtil.getDataProvier (ShopConfProxy.GetInstance.GetALLQuickBuyItemVOByFuncID (funcID));

        Transform energyPanelTran = transform.Find ("top/energyPanel");
        Transform expPanelTran = transform.Find ("top/expPanel");
        energyPanelTran.gameObject.SetActive (type == HeroEnergyOrExpType.ENERGY);
        expPanelTran.gameObject.SetActive (type == HeroEnergyOrExpType.EXP);

        Slider s = transform.Find ("top/energyPanel/TProgressBar").GetComponent<Slider> ();
        // Example: energy 30 with hero_energy_max 120 gives a slider value of 0.25 and the text
        // "30/120".
        s.value = (TInstanceWithEventDispatcher<HeroService>.GetInstance.heroInfo.energy * 1f / LoginService.Instance.loginInfo.home_user_data.hero_change_info.hero_energy_max);
        Text t = transform.Find ("top/energyPanel/TProgressBar/Text").GetComponent<Text> ();
        t.text = TInstanceWithEventDispatcher<HeroService>.GetInstance.heroInfo.energy.ToString ("N0") + "/" + LoginService.Instance.loginInfo.home_user_data.hero_change_info.hero_energy_max.ToString ("N0");

        HeroDataVO vo = HeroDataProxy.instance.getHeroDataVOByHeroLevel (TInstanceWithEventDispatcher<HeroService>.GetInstance.heroInfo.hero_level);

        // Experience is counted inside the current level. With hero_exp 1500, totalEXP 1000 and
        // needEXP 2000, exp is 500, the slider is 0.25 and the text reads "500/2,000" in a culture
        // that uses commas as group separators.
        int exp = vo != null ? TInstanceWithEventDispatcher<HeroService>.GetInstance.heroInfo.hero_exp - vo.totalEXP : 0;
        int needExp = vo != null ? vo.needEXP : 0;
        Slider s1 = transform.Find ("top/expPanel/TProgressBar").GetComponent<Slider> ();
        s1.value = (exp * 1f / needExp);
        Text t1 = transform.Find ("top/expPanel/TProgressBar/Text").GetComponent<Text> ();
        t1.text = exp.ToString ("N0") + "/" + needExp.ToString ("N0");
        this.GetTText("top/expPanel/lvTxt").text=TInstanceWithEventDispatcher<HeroService>.GetInstance.heroInfo.hero_level.ToString();

        // Only energy mode runs the loop. Stopping the previous one first keeps a single loop
        // alive however many refreshes happen.
        if (type == HeroEnergyOrExpType.ENERGY) { //energy listen
            if (_cor != null) {
                StopCoroutine (_cor);
            }
            _cor = StartCoroutine (updateEnergy ());
        }
    }


    /// <summary>
    /// Re-reads energy and its maximum every second, so the bar follows energy changes that raise
    /// no event here.
    /// </summary>
    IEnumerator updateEnergy () {
        while (true) {
            Slider s = transform.Find ("top/energyPanel/TProgressBar").GetComponent<Slider> ();
            s.value = (TInstanceWithEventDispatcher<HeroService>.GetInstance.heroInfo.energy * 1f / LoginService.Instance.loginInfo.home_user_data.hero_change_info.hero_energy_max);
            Text t = transform.Find ("top/energyPanel/TProgressBar/Text").GetComponent<Text> ();
            t.text = TInstanceWithEventDispatcher<HeroService>.GetInstance.heroInfo.energy + "/" + LoginService.Instance.loginInfo.home_user_data.hero_change_info.hero_energy_max;
            if (TInstanceWithEventDispatcher<HeroService>.GetInstance.heroInfo.energy >= LoginService.Instance.loginInfo.home_user_data.hero_change_info.hero_energy_max) {
                // Marks the PreView component with isBack before destroying the popup once energy
                // is full. The yield break then ends the loop.
                this.GetComponent<PreView> ().isBack = true;
                Destroy (gameObject);
                yield break;
            }
            yield return new WaitForSeconds (1.0f);
        }
    }

    private void close () {
        Destroy (gameObject);
    }
}
