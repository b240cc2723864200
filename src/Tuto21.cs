/*
 * Highlights the second build button of the building detail view.
 */
using UnityEngine;

//升级神社3 开始建造
public class Tuto21:ATuto {
    public Tuto21():base() {
    }

    protected override UnityEngine.GameObject getHighLightObject() {
        var targetItem = GameObject.Find("BuildingDetailView(Clone)/topPanel/buildBtn2");

        if (targetItem == null) return null;
        return targetItem;
    }

    public override bool isComplete() {
        // The step counts as done as soon as the building service returns any base info for ID 29,
        // whatever its status.
        var buildingParameter = BuildingService.instance.getBuildingBaseInfoByID(29);
        if (buildingParameter != null)
            return true;

        return false;
    }
}
