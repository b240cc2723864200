/*
 * Picks a renderer prefab for each product in the shop list from its rank and turns off renderer
 * reuse.
 */
using UnityEngine;

public class ShopVList : SimpleVList
{
    public GameObject[] RenderPrefabs;

    protected override void onInit()
    {
        base.onInit();
        // Rows use different prefabs, so each product gets its own renderer of the matching type.
        reuseRenders = false;
    }

    protected override GameObject getRenderPrefab(object pVO)
    {
        ProductVO pProductVO = pVO as ProductVO;
        if (pProductVO != null)
        {
            // Ranks 5 to 1 map to indices 0 to 4, so RenderPrefabs needs five entries; any other
            // rank or non-product falls back to index 0.
            switch (pProductVO.nRank)
            {
                case 5:
                    return RenderPrefabs[0];
                case 4:
                    return RenderPrefabs[1];
                case 3:
                    return RenderPrefabs[2];
                case 2:
                    return RenderPrefabs[3];
                case 1:
                    return RenderPrefabs[4];
            }
        }

        return RenderPrefabs[0];
    }
}
