/*
 * Highlights the building area at place ID 14 and ends when the city monster view opens.
 */
using UnityEngine;

//在位置14建造一个城址（在首次发出的侦查机返回之后）
public class Tuto31:ATuto {
    public Tuto31():base() {
    }

    protected override UnityEngine.GameObject getHighLightObject() {
        var 城址所在位置 = getBuildingAreaByPlaceID(14);
        return 城址所在位置;
    }

    public override bool isComplete() {
        return GameObject.Find("CityMonsterView(Clone)") != null;
    }

    /// <summary>
    /// Only the height component of this offset is nonzero, at -0.3.
    /// </summary>
    protected override UnityEngine.Rect getRectOffset() {
        return new Rect(0, 0, 0, -0.3f);
    }
}
