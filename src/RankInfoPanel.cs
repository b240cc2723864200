using System.Collections.Generic;
using data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Points and ranking awards of an event (personal: type 1, alliance: type 2), a panel of the
/// event screens: "Text_Title" the title, "Text_Point" strText1 with the points and the next
/// point step, "Text_Rank" strText2 with one line per rank bracket and its award id. Children the
/// panel lacks are made. SetRankInfo shows the panel.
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

        string strRank = strText2;
        for (int i = 0; i < pRankSectionList.Count; i++)
        {
            RankSection pSection = pRankSectionList[i];
            string strGift = i < pRankGiftList.Count ? pRankGiftList[i].ToString() : string.Empty;
            strRank += "\n" + (pSection.min == pSection.max ? pSection.min.ToString() : pSection.min + "-" + pSection.max) + " : " + strGift;
        }
        ViewBuildUtil.AddText(transform, "Text_Rank", strRank);
    }
}
