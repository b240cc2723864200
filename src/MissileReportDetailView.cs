/*
 * Shows the detail page of a missile strike. create clones a prefab and returns its component, and
 * initView hands it the fight data. Setting that data schedules refreshView a moment later, which
 * fills two panels. The first panel lists the attacker's units with their losses, plus the
 * building-loss and energy figures. The second shows the defender, either as one summed
 * city-defence row when the logged-in user is the attacker or as the defender's full army list
 * otherwise, followed by a shield row.
 */
using data;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MissileReportDetailView : MonoBehaviour
{
    /// <summary>
    /// Backing field for data. It is written only through the setter, so every assignment schedules
    /// a refresh.
    /// </summary>
    private MissileFightData _data;
    public MissileReportDetailView()
    {
    }

    /// <summary>
    /// Loads the prefab from Resources, clones it and returns the component found on the clone; the
    /// caller then calls initView.
    /// </summary>
    public static MissileReportDetailView create()
    {
        GameObject original = Resources.Load<GameObject>("ui/mail/MissileReportDetailView");
        GameObject obj2 = UnityEngine.Object.Instantiate((UnityEngine.Object) original) as GameObject;
        return obj2.GetComponent<MissileReportDetailView>();
    }

    public void initView(MissileFightData mVO, GameObject pre = null)
    {
        // Expects a PreView component on this object and stores pre there as the view to return
        // to.
        base.transform.GetComponent<PreView>().preView = pre;
        this.data = mVO;
    }

    private MissileFightData data
    {
        get
        {
            return this._data;
        }
        set
        {
            this._data = value;
            // Cancelling first makes repeated assignments within the delay collapse into a single
            // refreshView, run 0.015 s after the last one.
            base.CancelInvoke("refreshView");
            base.Invoke("refreshView", 0.015f);
        }
    }

    private void Start()
    {
    }

    private void refreshView()
    {
        base.GetTUI<Text>("Panel/mask/list/p1/PlayerTroopRender/nameTxt").text = this.data.attack_result.city_name;
        SimpleVList component = base.transform.Find("Panel/mask/list/p1/PlayerTroopRender/armyList").GetComponent<SimpleVList>();
        List<Array> missileList = this.getMissileList();
        component.dataProvider = DataProviderUtil.getDataProvier(missileList);
        LM.setText(base.GetTUI<Text>("Panel/mask/list/p1/PlayerTroopRender/killArmy/Text"), "com@DestroyTrap", this.data.defence_building_lose.ToString("N0"));
        LM.setText(base.GetTUI<Text>("Panel/mask/list/p1/PlayerTroopRender/killTrap/Text"), "com@ConsumeShield", this.data.destory_energy.ToString("N0"));
        base.GetTUI<Text>("Panel/mask/list/p2/PlayerTroopRender/nameTxt").text = this.data.defence_result.city_name;
        // A viewer who is the attacker sees the defender's army only as totals; anyone else gets
        // each ArmyResult row passed to the list unchanged.
        if (this.data.attack_result.id == LoginService.Instance.userID)
        {
            SimpleVList list3 = base.transform.Find("Panel/mask/list/p2/PlayerTroopRender/armyList").GetComponent<SimpleVList>();
            List<Array> attackerSeeDefence = this.getAttackerSeeDefence();
            list3.dataProvider = DataProviderUtil.getDataProvier(attackerSeeDefence);
        }
        else
        {
            SimpleVList list4 = base.transform.Find("Panel/mask/list/p2/PlayerTroopRender/armyList").GetComponent<SimpleVList>();
            List<ArmyResult> army_result = this.data.defence_result.user_result.army_result;
            list4.dataProvider = DataProviderUtil.getDataProvier(army_result);
        }
        base.GetTUI<Text>("Panel/mask/list/p2/PlayerTroopRender/shieldList/FightResultArmyRender/nameTxt").text = LM.getText("com@shield");
        base.GetTUI<Text>("Panel/mask/list/p2/PlayerTroopRender/shieldList/FightResultArmyRender/liveTxt").text = this.data.energy_left.ToString("N0");
        base.GetTUI<Text>("Panel/mask/list/p2/PlayerTroopRender/shieldList/FightResultArmyRender/killTxt").text = this.data.destory_energy.ToString("N0");
    }

    /// <summary>
    /// Sums armyleft and armylose over the defender's army results and returns one row of three
    /// strings: the localized city-defence label, the left total and the lost total, formatted with
    /// "N0" group separators. An empty army list gives a row of zeros.
    /// </summary>
    private List<Array> getAttackerSeeDefence()
    {
        List<Array> list = new List<Array>();
        int left = 0;
        int lost = 0;
        int recovered = 0;
        foreach (ArmyResult result in this.data.defence_result.user_result.army_result)
        {
            left += result.armyleft;
            lost += result.armylose;
            recovered += result.armyrecover;
        }
        list.Add(new string[] { LM.getText("com@cityDefence"), left.ToString("N0"), lost.ToString("N0") });
        return list;
    }

    /// <summary>
    /// Builds one two-string row per attacker army result: the unit name looked up by its type, and
    /// the number lost.
    /// </summary>
    private List<Array> getMissileList()
    {
        List<Array> list = new List<Array>();
        foreach (ArmyResult result in this.data.attack_result.user_result.army_result)
        {
            string str = BattleUnitProxy.instance.getUnitVOByID(result.type).name;
            string str2 = result.armylose.ToString("N0");
            list.Add(new string[] { str, str2 });
        }
        return list;
    }

    /// <summary>
    /// Destroys only this view's own object.
    /// </summary>
    public void closeBtn()
    {
        UnityEngine.Object.Destroy(base.gameObject);
    }

    private void OnDestroy()
    {
    }
}
