/*
 * Fills the repair-center progress panel with two captions and sends its speed-up button to the
 * repair-center speed-up command. The count shown is summed from the home hospital repair army
 * into a field while the unit list is built.
 */
using System.Collections.Generic;
using data;

public class RepairCenterProgressPanel : ProgressPanel
{
    private int m_nTotalNum;
    protected override List<string> GetText(ProgressInfo pProgressInfo)
    {
        List<BattleUnitVO> pProgressResources = GetBattleUnitVOList(pProgressInfo);
        string strFirst = string.Empty;
        string strSecond = string.Empty;

        strFirst = LM.getText("com@Repairing");
        if (pProgressResources.Count > 0)
        {
            // The count is added only when the repair army has at least one entry. For example,
            // entries of 4 and 6 soldiers give " x 10".
            strSecond = LM.getText("com@Repairing") + " x " + m_nTotalNum;
        }
        else
        {
            strSecond = LM.getText("com@Repairing");
        }
        List<string> pStringList = new List<string>();
        pStringList.Add(strFirst);
        pStringList.Add(strSecond);
        return pStringList;
    }

    protected override void OnAccBtnClick(ProgressInfo pProgressInfo)
    {

        new HandleRepairCenterAccCommand().excute(pProgressInfo);
    }

    private List<BattleUnitVO> GetBattleUnitVOList(ProgressInfo pProgressInfo)
    {
        // The sum is reset on every call, so GetText builds the list before it reads m_nTotalNum.
        m_nTotalNum = 0;
        if (pProgressInfo == null) { return null; }

        List<BattleUnitVO> unitList = new List<BattleUnitVO>();
        foreach (ArmyDesc info in LoginService.Instance.loginInfo.home_user_data.building_info.hospital_info.repear_army)
        {
            unitList.Add(BattleUnitProxy.instance.getUnitVOByID(info.soldier_type));
            m_nTotalNum += info.soldier_num;
        }

        return unitList;
    }
}
