using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The rankings to choose from, built in code: a root "RankingListMainView" with one
/// "Rank_&lt;id&gt;" button per configured ranking (ids run from 1 up; its "Text" the ranking's
/// name) and a "CloseBtn". A choice opens RankingDetalView for that ranking.
/// </summary>
public class RankingListMainView : MonoBehaviour
{
    public static RankingListMainView Create()
    {
        GameObject pObject = new GameObject("RankingListMainView");
        pObject.AddComponent<PreView>();
        pObject.AddComponent<DestroyWhenBackKey>();
        return pObject.AddComponent<RankingListMainView>();
    }

    public void InitView(GameObject pPreView)
    {
        GetComponent<PreView>().preView = pPreView;

        RankingListVO pVO;
        for (int nID = 1; (pVO = RankingListConfProxy.GetInstance.GetRankingListVOByID(nID)) != null; nID++)
        {
            RankingListVO pChosen = pVO;
            ViewBuildUtil.AddButton(transform, "Rank_" + nID, pVO.strName, () => OnRankClick(pChosen));
        }
        ViewBuildUtil.AddButton(transform, "CloseBtn", LM.getText("com@OK"), OnCloseBtnClick);
    }

    private void OnRankClick(RankingListVO pVO)
    {
        TInstanceWithEventDispatcher<SimpleInfoService>.GetInstance.Initialize();
        TInstance<RankingDetalSession>.GetInstance.pRankingListVO = pVO;
        RankingDetalView.Create().InitView(gameObject);
    }

    public void OnCloseBtnClick()
    {
        GetComponent<PreView>().isBack = true;
        Destroy(gameObject);
    }
}
