/*
 * Highlights the building choice entry whose advanced building ID is 12 and ends when the building
 * detail view opens.
 */
using UnityEngine;

//造城
public class Tuto40:ATuto {
    public Tuto40():base() {
    }

    protected override UnityEngine.GameObject getHighLightObject() {
        var v = GameObject.Find("ChooseBuildingView(Clone)");
        if (v == null) return null;
        var list = v.transform.Find("mask/list");
        var count = list.childCount;
        for (int i = 0; i < count; i++)
        {
            // Rows lacking an ARender are skipped, and the first match in child order is returned.
            var sb = list.GetChild(i).GetComponent<ARender>();
            if (sb == null) continue;
            var vo = sb.data as BuildingVO;
            if (vo.advancedVO.id == 12)
            {
                return sb.gameObject;
            }
        }
        return null;
    }

    public override bool isComplete() {
        return GameObject.Find("BuildingDetailView(Clone)") != null;
    }
}
