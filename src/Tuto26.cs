/*
 * Highlights the training button in the unit selection view; the step ends once the player owns
 * any unit or a training progress entry is running.
 */
using UnityEngine;

//选择兵种界面，招募少量初级步兵
public class Tuto26 : ATuto
{
    public Tuto26()
        : base()
    {
    }

    protected override UnityEngine.GameObject getHighLightObject()
    {
        var targetItem = GameObject.Find("BattleUnitSelectView(Clone)/MainPanel/Button_Training");
        if (targetItem == null) return null;
        return targetItem;
    }

    public override bool isComplete()
    {
        if (MilitaryTroopService.GetInstance.GetALLUnitCount() > 0) return true;
        //加上正在招募的数量
        return ProgressService.instance.getProgressList().Find(p => p.type == data.ProgressType.TraningProgrss) != null;
    }
}
