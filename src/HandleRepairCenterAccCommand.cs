/*
 * Handles the speed-up action for a repair-center progress. A running repair first asks the
 * alliance for help once, and otherwise the progress goes through a quick-buy command.
 */
using data;

class HandleRepairCenterAccCommand : ACommand
{
    public override void excute(object param = null)
    {
        ProgressInfo pProgressInof = param as ProgressInfo;
        if (pProgressInof == null) { return; }
        if (pProgressInof.type == ProgressType.RepairProgrss)
        {
            // Help type 5 is requested only when the current user has no such entry in the union
            // help list and belongs to a union; after that the click falls through to quick-buy.
            bool bHelped = getHelpList().Find(p => ((p.type == 5) && (p.uin == LoginService.Instance.userID))) != null;
            if (!bHelped && LoginService.Instance.loginInfo.union_data!=null)
            {
                AllianceHelpService.instance.reqRequireHelp(5, 0);
                return;
            }
        }
        QuickBuyData Quickbuy=new QuickBuyData();
        Quickbuy.pProgressInfo=pProgressInof ;
        new QuickBuyCommand().excute(Quickbuy);
    }

    private System.Collections.Generic.List<data.UnionHelpInfo> getHelpList()
    {
        // Without a union this returns an empty list, so the Find call still runs and finds
        // nothing.
        if (LoginService.Instance.loginInfo.union_data == null)
        {
            return new System.Collections.Generic.List<data.UnionHelpInfo>();
        }

        return LoginService.Instance.loginInfo.union_data.help_list;
    }
}
