/*
 * Builds the two text lines and the button actions for a defence progress bar. Training progress
 * shows the name of the first unit in progress and the total count. Any other progress type shows
 * the repairing label and the count. GetText depends on GetBattleUnitVOList having just set
 * m_nTotalNum. Cancel goes to DefenceSystemService, and accelerate runs
 * HandleDefenceSystemAccCommand.
 */
using System.Collections.Generic;
using data;

public class DefenceSystemProgressPanel : ProgressPanel
{
    /// <summary>
    /// Sum of the num values of every in-progress entry, rebuilt on each GetBattleUnitVOList call.
    /// </summary>
    private int m_nTotalNum = 0;
    protected override List<string> GetText(data.ProgressInfo pProgressInfo)
    {
        // This call must come first, because it resets and refills m_nTotalNum, which the labels
        // below read.
        List<BattleUnitVO> _listVO = GetBattleUnitVOList(pProgressInfo);
        string _strType = string.Empty;
        string _strUnit = string.Empty;

        if (pProgressInfo.type == data.ProgressType.DefenceProgrss)
        {
            _strType = LM.getText("com@Training");
            // For example, entries with num 3 and 5 give the first entry's name plus " x 8", even
            // if the entries are different units.
            if (_listVO.Count > 0)
                _strUnit = _listVO[0].name + " x " + m_nTotalNum;
            else
                _strUnit = LM.getText("com@Training");
        }

        else
        {
            _strType = LM.getText("com@Repairing");
            // Repair progress uses the localized repairing label in place of a unit name.
            if (_listVO.Count > 0)
                _strUnit = LM.getText("com@Repairing") + " x " + m_nTotalNum;
            else
                _strUnit = LM.getText("com@Repairing");
        }

        List<string> backList = new List<string>();
        backList.Add(_strType);
        backList.Add(_strUnit);
        return backList;
    }

    protected override void OnCancleBtnClick(data.ProgressInfo pProgressInfo)
    {
        TInstanceWithEventDispatcher<DefenceSystemService>.GetInstance.CancelProgress(pProgressInfo);
    }

    protected override void OnAccBtnClick(data.ProgressInfo pProgressInfo)
    {
        (new HandleDefenceSystemAccCommand() as ICommand).excute(pProgressInfo);
    }

    /// <summary>
    /// Returns one VO per in-progress entry, in list order, and sets m_nTotalNum to the sum of
    /// their counts.
    /// </summary>
    private List<BattleUnitVO> GetBattleUnitVOList(data.ProgressInfo pProgressInfo)
    {
        m_nTotalNum = 0;
        if (pProgressInfo == null)
            return null;
        List<BattleUnitVO> listVO = new List<BattleUnitVO>();
        // A param of 12 reads the tactics_missile in-progress list, and any other value reads
        // defence_info. A non-empty param must parse as an integer, or int.Parse throws.
        if (pProgressInfo.param != string.Empty && int.Parse(pProgressInfo.param) == 12)
        {
            foreach (DefenceInfo info in LoginService.Instance.loginInfo.home_user_data.tactics_missile.doing_info)
            {
                listVO.Add(BattleUnitProxy.instance.getUnitVOByID(info.id));
                m_nTotalNum += info.num;
            }

        }

        else
        {
            foreach (DefenceInfo info in LoginService.Instance.loginInfo.home_user_data.defence_info.doing_info)
            {
                listVO.Add(BattleUnitProxy.instance.getUnitVOByID(info.id));
                m_nTotalNum += info.num;
            }
        }

       
        return listVO;
    }
}
