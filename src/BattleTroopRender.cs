using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Row of the troop screen for one chosen troop (TroopVO): unit name, units in the troop, a slider
/// to change them (limited by BattleTroopSession.setTroopNum) and the hero mark. The "tuto" frames
/// are shown by the screen's warnings to point at the slider or the hero.
/// </summary>
public class BattleTroopRender : ARender
{
    private bool _settingSlider;

    private void Awake()
    {
        ViewBuildUtil.GetOrAddChild(transform, "nameTxt");
        ViewBuildUtil.GetOrAddChild(transform, "numTxt");
        ViewBuildUtil.GetOrAddChild(transform, "hero");
        ViewBuildUtil.GetOrAddChild(transform, "tuto/sliderFrame").SetActive(false);
        ViewBuildUtil.GetOrAddChild(transform, "tuto/heroFrame").SetActive(false);
        Slider slider = ViewBuildUtil.AddSlider(transform, "Slider", 0, 0, 0);
        slider.wholeNumbers = true;
        slider.onValueChanged.AddListener(onSliderChange);
    }

    protected override void refreshView()
    {
        TroopVO troop = data as TroopVO;
        if (troop == null)
        {
            return;
        }
        BattleUnitVO unit = BattleUnitProxy.instance.getUnitVOByID(troop.type);
        ViewBuildUtil.AddText(transform, "nameTxt", unit != null ? unit.name : troop.type.ToString());
        ViewBuildUtil.AddText(transform, "numTxt", troop.num.ToString("N0"));
        transform.Find("hero").gameObject.SetActive(troop.hasHero);
        Slider slider = transform.Find("Slider").GetComponent<Slider>();
        _settingSlider = true;
        slider.maxValue = troop.num + BattleTroopSession.instance.getLeftNumByArmyType(troop.type);
        slider.value = troop.num;
        _settingSlider = false;
    }

    public void onSliderChange(float value)
    {
        TroopVO troop = data as TroopVO;
        if (_settingSlider || troop == null)
        {
            return;
        }
        transform.Find("tuto/sliderFrame").gameObject.SetActive(false);
        BattleTroopSession.instance.setTroopNum(troop, (int)value);
        _needRefreshView = true;
    }
}
