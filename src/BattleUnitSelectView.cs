/*
 * Drives the build order for the session's active unit. build sets up a slider from 1 to
 * MAX_ORDER, then calls onSliderChange once, so the five cost texts, the time and the instant
 * price already show for one unit when the view opens. Each slider move recomputes them from
 * GetCosts and GetTime. train and trainInstant both end in send, which routes the order to the
 * defence or troop service by the session flag and closes the view.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Build dialog for the unit picked in BattleUnitBuildSession: a slider for how many, the cost of
/// that many (resources 1..5 and time), and the buttons to build over time (Button_Training) or at
/// once for cash (Button_Instant). The defence building builds defence units and missiles,
/// a military factory trains troops.
/// </summary>
public class BattleUnitSelectView : MonoBehaviour
{
    /// <summary>
    /// Most units one order may hold.
    /// </summary>
    public const int MAX_ORDER = 1000;

    public static void Create()
    {
        BattleUnitSelectView view = ViewBuildUtil.CreateView<BattleUnitSelectView>("BattleUnitSelectView");
        view.build();
    }

    /// <summary>
    /// Read from the session on every use, so if the active unit changes while the view is open,
    /// the costs and the order follow the new unit.
    /// </summary>
    private BattleUnitVO unit
    {
        get { return BattleUnitBuildSession.GetInstance.pActiveBattleUnit; }
    }

    private void build()
    {
        ViewBuildUtil.AddText(transform, "MainPanel/nameTxt", unit != null ? unit.name : string.Empty);
        Slider slider = ViewBuildUtil.AddSlider(transform, "MainPanel/Slider", 1, MAX_ORDER, 1);
        slider.wholeNumbers = true;
        slider.onValueChanged.AddListener(onSliderChange);
        for (int i = 1; i <= 5; i++)
        {
            ViewBuildUtil.AddText(transform, "MainPanel/ResourcePanel/Button_Res" + i + "/Text", string.Empty);
        }
        ViewBuildUtil.AddText(transform, "MainPanel/timeTxt", string.Empty);
        ViewBuildUtil.AddButton(transform, "MainPanel/Button_Training", LM.getText("com@Training"), train);
        // Its label starts empty here; onSliderChange fills it with the cash price.
        ViewBuildUtil.AddButton(transform, "MainPanel/Button_Instant", string.Empty, trainInstant);
        ViewBuildUtil.AddButton(transform, "MainPanel/closeBtn", LM.getText("com@cancelLabel"), close);
        onSliderChange(slider.value);
    }

    public int num
    {
        get { return (int)this.GetTSlider("MainPanel/Slider").value; }
        set { this.GetTSlider("MainPanel/Slider").value = value; }
    }

    /// <summary>
    /// Resources 1..5 that num units cost.
    /// </summary>
    public List<int> GetCosts(int nNum)
    {
        List<int> costs = new List<int>();
        for (int i = 1; i <= 5; i++)
        {
            ulong cost = 0;
            if (unit != null && unit.buildResCostList != null && i <= unit.buildResCostList.Count)
            {
                // Cost per unit times nNum: a cost of 30 for resource 2 and 10 units gives 300. A
                // resource missing from the list costs 0, and a total above int.MaxValue is capped
                // there.
                cost = unit.buildResCostList[i - 1] * (ulong)nNum;
            }
            costs.Add((int)System.Math.Min(cost, (ulong)int.MaxValue));
        }
        return costs;
    }

    public int GetTime(int nNum)
    {
        // Build time times count, capped at int.MaxValue seconds so it fits the int result.
        return unit == null ? 0 : (int)System.Math.Min(unit.buildtime * (ulong)nNum, (ulong)int.MaxValue);
    }

    private void onSliderChange(float value)
    {
        int n = (int)value;
        List<int> costs = GetCosts(n);
        for (int i = 1; i <= 5; i++)
        {
            this.GetTText("MainPanel/ResourcePanel/Button_Res" + i + "/Text").text = UserResourceUtil.GetFormated((ulong)costs[i - 1]);
        }
        this.GetTText("MainPanel/timeTxt").text = DateUtil.getTimeStr(GetTime(n));
        this.GetTText("MainPanel/Button_Instant/Text").text = new NeedCashCalculator(costs, GetTime(n)).noSourceCost.ToString("N0");
    }

    public void train()
    {
        send(false);
    }

    public void trainInstant()
    {
        // The price is worked out again from the current slider value; if CheckCashAndGoShop
        // returns false, no order is sent.
        int price = new NeedCashCalculator(GetCosts(num), GetTime(num)).noSourceCost;
        if (!HandleOpenShopCommand.CheckCashAndGoShop(price, gameObject))
        {
            return;
        }
        send(true);
    }

    private void send(bool instant)
    {
        // With no unit picked, nothing is sent and the view stays open.
        if (unit == null || num <= 0)
        {
            return;
        }
        if (BattleUnitBuildSession.GetInstance.bIsDefence)
        {
            DefenceSystemService.GetInstance.BuildUnit(unit.id, num, instant);
        }
        else
        {
            MilitaryTroopService.GetInstance.TrainUnit(unit.id, num, instant);
        }
        close();
    }

    public void close()
    {
        Destroy(gameObject);
    }
}
