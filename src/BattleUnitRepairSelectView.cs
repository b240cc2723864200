/*
 * Lets the player pick how many of the active repair unit to repair. build reads the session's
 * counts into a name, a selected/max text and a whole-number slider. Moving the slider only
 * rewrites that text, and ok hands the slider value to the session, then closes the view.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Chooses how many units of the type picked in BattleUnitRepairSession (pActiveRepairUnit) to
/// repair: a slider from 0 to what can be repaired; "ok" sets the selection.
/// </summary>
public class BattleUnitRepairSelectView : MonoBehaviour
{
    public static void Create()
    {
        BattleUnitRepairSelectView view = ViewBuildUtil.CreateView<BattleUnitRepairSelectView>("BattleUnitRepairSelectView");
        view.build();
    }

    private void build()
    {
        RepairUnitVO unit = BattleUnitRepairSession.GetInstance.pActiveRepairUnit;
        // With no active unit both bounds are 0, so the slider can only sit at 0.
        int max = unit != null ? unit.nRepairableCount : 0;
        int value = unit != null ? unit.nSelectRepairCount : 0;
        ViewBuildUtil.AddText(transform, "MainPanel/nameTxt", unit != null ? unit.name : string.Empty);
        ViewBuildUtil.AddText(transform, "MainPanel/numTxt", value + "/" + max);
        Slider slider = ViewBuildUtil.AddSlider(transform, "MainPanel/Slider", 0, max, value);
        slider.wholeNumbers = true;
        slider.onValueChanged.AddListener(onSliderChange);
        ViewBuildUtil.AddButton(transform, "MainPanel/okBtn", LM.getText("com@OK"), ok);
        ViewBuildUtil.AddButton(transform, "MainPanel/closeBtn", LM.getText("com@cancelLabel"), close);
    }

    private void onSliderChange(float value)
    {
        RepairUnitVO unit = BattleUnitRepairSession.GetInstance.pActiveRepairUnit;
        this.GetTText("MainPanel/numTxt").text = (int)value + "/" + (unit != null ? unit.nRepairableCount : 0);
    }

    public void ok()
    {
        int num = (int)this.GetTSlider("MainPanel/Slider").value;
        // SetSelectCount clamps the number to 0..nRepairableCount and dispatches
        // ON_REPAIR_UNIT_CHANGE. Cancel destroys the view without touching the session.
        BattleUnitRepairSession.GetInstance.SetSelectCount(BattleUnitRepairSession.GetInstance.pActiveRepairUnit, num);
        close();
    }

    public void close()
    {
        Destroy(gameObject);
    }
}
