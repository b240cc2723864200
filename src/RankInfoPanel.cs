using System.Collections.Generic;
using data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Points and ranking awards of an event (personal: type 1, alliance: type 2), a panel of the
/// event screens: "Text_Title" the title, "Text_Point" strText1 with the points and the next
/// point step, "Text_Rank" strText2 (texts the panel lacks are made), and its "List" (SimpleVList
/// of RankAwardRender rows) one row per rank bracket, int[]{type, min, max, gift id}.
/// SetRankInfo shows the panel.
/// </summary>
public class RankInfoPanel : MonoBehaviour
{
    public void SetRankInfo(int nType, string strTitle, string strText1, string strText2, List<int> pPointSection, ulong ulNowPoint, List<RankSection> pRankSectionList, List<int> pRankGiftList)
    {
        gameObject.SetActive(true);

        ViewBuildUtil.AddText(transform, "Text_Title", strTitle);

        // The first step not reached yet; all reached shows the last one.
        int nReached = 0;
        while (nReached < pPointSection.Count && (ulong)pPointSection[nReached] <= ulNowPoint)
            nReached++;
        string strNext = pPointSection.Count == 0 ? string.Empty :
            pPointSection[nReached < pPointSection.Count ? nReached : pPointSection.Count - 1].ToString("N0");
        ViewBuildUtil.AddText(transform, "Text_Point", strText1 + " " + ulNowPoint.ToString("N0") + " / " + strNext);
        ViewBuildUtil.AddText(transform, "Text_Rank", strText2);

        // Brackets and gifts are paired by index.
        List<object> pRows = new List<object>();
        for (int i = 0; i < pRankSectionList.Count && i < pRankGiftList.Count; i++)
        {
            pRows.Add(new int[] { nType, pRankSectionList[i].min, pRankSectionList[i].max, pRankGiftList[i] });
        }
        this.GetTUI<SimpleVList>("List").dataProvider = pRows;
    }
}
