/*
 * Handles the accelerate action for a running job. For a defence repair job, a user who is in a
 * union and has no type 6 help entry asks the alliance for help instead. Every other case opens
 * quick buy for the job.
 */
using System.Collections.Generic;
using data;

public class HandleDefenceSystemAccCommand : ACommand
{
	public override void excute(object param = null)
	{
		ProgressInfo pProgressInfo = param as ProgressInfo;
		if (pProgressInfo == null) return;
		if (pProgressInfo.type == ProgressType.DefenceRepairProgress)
		{
			bool bIsHelped = (getHelpList().Find(delegate (UnionHelpInfo p) {
				return p.type == 6 && p.uin == LoginService.Instance.userID;
			}) != null);
			// Without a union, the help list is empty, so Find returns null and the user goes
			// straight to quick buy.
			if (bIsHelped == false && LoginService.Instance.loginInfo.union_data != null)
			{
				AllianceHelpService.instance.reqRequireHelp(6, 0);
				// Returning here skips quick buy, so this click only sends the help request.
				return;
			}
		}
		QuickBuyData pData = new QuickBuyData();
		pData.pProgressInfo = pProgressInfo;
		new QuickBuyCommand().excute(pData);
	}

	private List<UnionHelpInfo> getHelpList()
	{
		// An empty list lets callers run Find without checking for a union.
		if (LoginService.Instance.loginInfo.union_data == null)
		{
			return new List<UnionHelpInfo>();
		}
		return LoginService.Instance.loginInfo.union_data.help_list;
	}
}
