/*
 * Scans the entries of the building choice list for the one whose advanced building ID is 29 and
 * highlights it; the step ends when the building detail view opens.
 */
using UnityEngine;

//在进阶神社4中进阶造壬水塔 打开"物资商会"
public class Tuto20:ATuto {
    public Tuto20():base() {
    }

    protected override UnityEngine.GameObject getHighLightObject() {
        var v = GameObject.Find("ChooseBuildingView(Clone)");
        if (v == null) return null;

        var list = v.transform.Find("mask/list");
        var count = list.childCount;
        for (int i = 0; i < count; i++)
        {
            // Rows without an ARender component are skipped, and the first matching row in child
            // order is returned.
            var sb = list.GetChild(i).GetComponent<ARender>();
            if (sb == null) continue;
            var vo = sb.data as BuildingVO;
            if (vo.advancedVO.id == 29) {
                return sb.gameObject;
            }
        }
        return null;
    }

    public override bool isComplete() {
        return GameObject.Find("BuildingDetailView(Clone)") != null;
    }
}
