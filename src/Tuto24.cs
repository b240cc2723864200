/*
 * Walks the direct children of the City object to find the building area whose building has
 * advanced ID 28, highlights it, and ends once the military factories view opens.
 */
using UnityEngine;

//造六甲神社3 点击进军军工
public class Tuto24 : ATuto {
    public Tuto24()
        : base() {
    }

    protected override UnityEngine.GameObject getHighLightObject() {
        GameObject city = GameObject.Find("City");
        if (city == null) return null;
        var c = city.transform;
        var count = c.childCount;
        for (int i = 0; i < count; i++)
        {
            var sb = c.GetChild(i).GetComponent<BuildingArea>();
            // The chained null checks skip areas with no building or no data before the ID is
            // read.
            if (sb != null && sb.building != null && sb.building.data != null && sb.building.data.advancedVO.id == 28)
            {
                return sb.gameObject;
            }
        }

        return null;
    }

    public override bool isComplete() {
        return GameObject.Find("MilitaryFactoriesView(Clone)") != null;
    }

    /// <summary>
    /// Only the x component of this offset is nonzero, at 0.1.
    /// </summary>
    protected override UnityEngine.Rect getRectOffset() {
        return new Rect(0.1f, 0, 0, 0);
    }
}
