using System.Collections.Generic;
using data;

/// <summary>
/// Applies a list of rewards from a server reply to the local data: items go into the pack
/// (PackService), resources (source recovery, id = resource id 1..5) are added to the player's
/// resources. The other award kinds (equipment parts, materials, gems) arrive with their own
/// inventory updates from the server.
/// </summary>
public class HandleAwardListCommand : ACommand
{
    public override void excute(object param = null)
    {
        List<AwardInfo> pAwardList = param as List<AwardInfo>;
        if (pAwardList == null)
            return;

        foreach (AwardInfo pAwardInfo in pAwardList)
        {
            if (pAwardInfo.type == AwardType.AWARD_ITEM)
            {
                PackService.GetInstance.AddUserItem(pAwardInfo.id, pAwardInfo.param);
            }
            else if (pAwardInfo.type == AwardType.AWARD_SOURCE_RECOVER)
            {
                AddSource(pAwardInfo.id, (ulong)pAwardInfo.param);
            }
        }
    }

    private static void AddSource(int nID, ulong nValue)
    {
        DBBaseInfo pBase = LoginService.Instance.loginInfo.home_user_data.base_info;
        switch (nID)
        {
            case 1: pBase.source1 += nValue; break;
            case 2: pBase.source2 += nValue; break;
            case 3: pBase.source3 += nValue; break;
            case 4: pBase.source4 += nValue; break;
            case 5: pBase.source5 += nValue; break;
        }
    }
}
