/*
 * Highlights the active military factory render for battle unit ID 1 after a short wait, locking
 * the view's scrolling; the step ends when the unit selection view opens.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Timers;

public class Tuto25 : ATuto
{
    int _waitFor30Frame;

    public Tuto25()
        : base()
    {
    }

    protected override  void onStart()
    {
        _awaysFindTarget = true;
        base.onStart();
    }

    protected override UnityEngine.GameObject getHighLightObject()
    {
        var v = GameObject.Find("MilitaryFactoriesView(Clone)");
        if (v == null) return null;
        // The counter rises only while the view exists; values 0 to 19 return null, so the 21st
        // call with the view open is the first to search.
        if (_waitFor30Frame++ < 20) return null;
        MilitaryFactoriesRender[] comp4renders = v.GetComponentsInChildren<MilitaryFactoriesRender>();

        var count = comp4renders.Length;
        for (int i = 0; i < count; i++)
        {
            var obj = comp4renders[i];
            var batijd = obj.data as BattleUnitVO;
            if (batijd == null) continue;
            if (batijd.id == 1 && obj.gameObject.activeSelf)
            {
                //禁用军工界面的触屏滑动
                v.transform.Find("LayOut/Mask").GetComponent<ScrollRect>().enabled = false;
                return obj.gameObject;
            }
        }
        return null;
    }

    public override bool isComplete()
    {
        return GameObject.Find("BattleUnitSelectView(Clone)") != null;
    }
}
