using UnityEngine.UI;
using data;

/// <summary>
/// One open help request of the alliance help screen (AllianceHelpView), data UnionHelpInfo: the
/// asker's name (from the players' simple info), what the help is for (help type 1-6) and the
/// helpers so far out of the most it takes.
/// </summary>
public class AllianceHelpRender : ARender
{
    private Text m_pName;
    private Text m_pType;
    private Text m_pNum;

    void Awake()
    {
        m_pName = this.GetTText("Text_Name");
        m_pType = this.GetTText("Text_Type");
        m_pNum = this.GetTText("Text_Num");
    }

    protected override void refreshView()
    {
        UnionHelpInfo pUnionHelpInfo = this.data as UnionHelpInfo;

        UserSimpleInfo pUserSimpleInfo = AllianceCreateAndJoinService.instance.getUserSimpleInfoByID(pUnionHelpInfo.uin);

        if (pUserSimpleInfo != null)
        {
            m_pName.text = pUserSimpleInfo.name;
        }
        m_pType.text = LM.getText("AllianceHelpRender@Text_Type" + pUnionHelpInfo.type);
        m_pNum.text = pUnionHelpInfo.uin_list.Count + "/" + pUnionHelpInfo.max_num;
    }
}
