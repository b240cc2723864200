using data;

/// <summary>
/// Speed-up action for a running timer (ProgressInfo). A building or research timer first asks
/// the alliance for help (building help type 1, research 2) when the player is in an alliance
/// and has not asked yet; otherwise, and for every other timer, the quick-buy screen opens.
/// </summary>
public class HandleBuildOrTecAccCommand : ACommand
{
    public override void excute(object param = null)
    {
        ProgressInfo pProgressInfo = param as ProgressInfo;
        if (pProgressInfo == null)
            return;

        DBUnionData pUnionData = LoginService.Instance.loginInfo.union_data;
        if (pUnionData != null)
        {
            int nUserID = LoginService.Instance.userID;
            if (pProgressInfo.type == ProgressType.BuildProgress)
            {
                bool bHelped = pUnionData.help_list.Exists(p => (p.type == 1 || p.type == 3 || p.type == 4) && p.uin == nUserID);
                if (!bHelped)
                {
                    AllianceHelpService.instance.reqRequireHelp(1, pProgressInfo.progress_inst);
                    return;
                }
            }
            else if (pProgressInfo.type == ProgressType.ReseacheProgress)
            {
                bool bHelped = pUnionData.help_list.Exists(p => p.type == 2 && p.uin == nUserID);
                if (!bHelped)
                {
                    AllianceHelpService.instance.reqRequireHelp(2, pProgressInfo.progress_inst);
                    return;
                }
            }
        }

        QuickBuyData pData = new QuickBuyData();
        pData.pProgressInfo = pProgressInfo;
        new QuickBuyCommand().excute(pData);
    }
}
