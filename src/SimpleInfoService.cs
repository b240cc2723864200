using System.Collections.Generic;
using data;

/// <summary>
/// Ranking lists (CmdReqSpecialRank): the players of one ranking with their points, best first,
/// kept per ranking id. ReqRankList asks for one; ON_GET_RANK_LIST (data = ranking id) tells it
/// has arrived. The players' names come from AllianceCreateAndJoinService's simple info, which
/// is requested for the ranked players. Initialize() before use (the ranking screens do).
/// </summary>
public class SimpleInfoService : TInstanceWithEventDispatcher<SimpleInfoService>
{
    public const string ON_GET_RANK_LIST = "ON_GET_RANK_LIST";

    private Dictionary<int, List<UnionRankInfo>> m_pRankDictionary = new Dictionary<int, List<UnionRankInfo>>();

    protected override void OnInitialize()
    {
        SocketWrapper.Instance.OnSeverMsg += OnSeverMsg;
        m_bIsInit = true;
    }

    protected override void OnDispose()
    {
        SocketWrapper.Instance.OnSeverMsg -= OnSeverMsg;
        base.OnDispose();
    }

    public uint ReqRankList(int nRankID)
    {
        CsInfo pCsInfo = new CsInfo();
        pCsInfo.cmd = CmdID.ReqSpecialRank;
        pCsInfo.ext_info1 = new CsExtInfo1();
        pCsInfo.ext_info1.req_special_rank = new CmdReqSpecialRank();
        pCsInfo.ext_info1.req_special_rank.rank_id = nRankID;
        return SocketWrapper.Instance.SendData(pCsInfo);
    }

    /// <summary>
    /// The last received list of that ranking (empty before it arrives).
    /// </summary>
    public List<UnionRankInfo> GetRankList(int nRankID)
    {
        List<UnionRankInfo> pList;
        if (m_pRankDictionary.TryGetValue(nRankID, out pList))
            return pList;
        return new List<UnionRankInfo>();
    }

    private void OnSeverMsg(CsInfo pCsInfo)
    {
        if (pCsInfo.cmd != CmdID.RspSpecialRank || pCsInfo.result != 0)
            return;
        CmdRspSpecialRank pRsp = pCsInfo.ext_info1.rsp_special_rank;
        List<UnionRankInfo> pList = new List<UnionRankInfo>(pRsp.rank_list);
        pList.Sort((a, b) => b.point.CompareTo(a.point));
        m_pRankDictionary[pRsp.rank_id] = pList;

        List<int> pUnknown = new List<int>();
        pList.ForEach(p => {
            if (AllianceCreateAndJoinService.instance.getUserSimpleInfoByID(p.uin, false) == null)
                pUnknown.Add(p.uin);
        });
        if (pUnknown.Count > 0)
        {
            AllianceCreateAndJoinService.instance.reqUserSimpleInfo(pUnknown);
        }
        DispatchEvent(ON_GET_RANK_LIST, pRsp.rank_id);
    }
}
