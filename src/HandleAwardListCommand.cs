using System.Collections.Generic;
using data;

/// <summary>
/// Applies a list of rewards from a server reply to the local data: items go into the pack
/// (PackService). The other award kinds (equipment parts, materials, gems) arrive with their own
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
        }
    }
}
