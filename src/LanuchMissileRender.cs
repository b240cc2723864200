/*
 * One row of the missile launch list, bound to a DefenceInfo entry. Its slider and input field
 * keep choosedNum between the row's limits, and each change updates the row's texts and broadcasts
 * ON_MISSILE_NUM_CHANGE.
 */
using data;
using UnityEngine;
using UnityEngine.UI;

public class LanuchMissileRender : ARender 
{
    public int choosedNum = 0;

    protected override void refreshView()
    {
        DefenceInfo vo = data as DefenceInfo;

        this.GetTSlider("Slider").maxValue = (float) vo.num;
        this.GetTSlider("Slider").minValue = 0;

        // Defaults to one missile when any are available, and to zero when none are.
        this.GetTSlider("Slider").value = Mathf.Min(1,vo.num);

        onSliderChange();

        BattleUnitVO htvo = BattleUnitProxy.instance.getUnitVOByID(vo.id);

        this.GetTText("nameTxt").text = htvo.name;
        this.GetTImage("icon").sprite = TResources.loadSprite(htvo.icon, "png");
    }

    void onNumChange()
    {
        DefenceInfo vo = data as DefenceInfo;

        this.GetTText("leftTxt").text = (vo.num - choosedNum).ToString();
        this.GetTInputField("choosedTxt").text = choosedNum.ToString();

        LanughMissileSession.GetInstance.dispatchEvent("ON_MISSILE_NUM_CHANGE");
    }

    public void onSliderChange()
    {
        choosedNum = (int)this.GetTSlider("Slider").value;
        onNumChange();
    }

    public void onInputEnd()
    {
        DefenceInfo vo = data as DefenceInfo;
        // Typed amounts are clamped to between min(1, num) and num. Text that is not a number
        // falls back to the current choice.
        int a = Mathf.Min(1, vo.num);

        int input;
        if (!int.TryParse(this.GetTInputField("choosedTxt").text, out input))
        {
            input = choosedNum;
        }
        this.GetTSlider("Slider").value = Mathf.Clamp(input, a, vo.num);
    }
}
