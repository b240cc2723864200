/*
 * Finds the quick buy row whose item has nID 202 and, after a short wait, highlights its Button
 * child; the step ends once any unit is owned.
 */
using UnityEngine;

using UnityEngine.UI;
using System.Collections.Generic;

public class Tuto28 : ATuto
{
    public Tuto28()
        : base()
    {
    }

    int _waitFor30Frame;
	
	protected override UnityEngine.GameObject getHighLightObject()
    {
        var v = GameObject.Find("QuickBuyItemView(Clone)");
        if (v == null) return null;

        var list = v.transform.Find("LayOut/Panel/Mask/List");
        var count = list.childCount;
        for (int i = 0; i < count; i++)
        {
            var sb = list.GetChild(i).GetComponent<ARender>();
            if (sb == null) continue;
            ItemVO itemVO = null;

            // Data that is not a ShopItemVO is read as a PackItemVO; both hold the item in
            // pItemVO.
            if (sb.data is ShopItemVO)
            {
                ShopItemVO svo = (ShopItemVO)sb.data;
                itemVO = svo.pItemVO;
            }
            else
            {
                PackItemVO pvo = sb.data as PackItemVO;
                itemVO = pvo.pItemVO;
            }
            if (itemVO != null && itemVO.nID == 202)
            {
                // Counting only calls that find the item, the first 10 return null and the 11th
                // returns the button.
                if (_waitFor30Frame++ < 10) return null;
                
				return sb.gameObject.transform.Find("Button").gameObject;
            }
        }
        return null;
    }

    public override bool isComplete()
    {
        return MilitaryTroopService.GetInstance.GetALLUnitCount() > 0;
    }
}
