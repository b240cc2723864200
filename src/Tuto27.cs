/*
 * Highlights an accelerate button for training progress: the one in the military factories view
 * when that view is open, otherwise the first row's button in the progress list.
 */
using UnityEngine;

//点击超铁速成进度产生兵
public class Tuto27 : ATuto
{
    public Tuto27()
        : base()
    {
    }

    protected override UnityEngine.GameObject getHighLightObject()
    {
        var v = GameObject.Find("MilitaryFactoriesView(Clone)");
        if (v != null)
        {
            var targetItem = GameObject.Find("MilitaryFactoriesView(Clone)/LayOut/ProgressPanel/Button_Acc");
            if (targetItem == null) return null;
            return targetItem;
        }
        else 
        {
            var targetItem = GameObject.Find("SCProgressView/mask/list/SCGenericRender(Clone)/accBtn");
            if (targetItem == null) return null;
            return targetItem;
        }
    }

    public override bool isComplete()
    {
        // Owning any unit ends the step; so does opening the quick buy item view.
        if (MilitaryTroopService.GetInstance.GetALLUnitCount() > 0) return true;
        return GameObject.Find("QuickBuyItemView(Clone)") != null;
    }
}
