using UnityEngine.UI;

/// <summary>
/// One award of a rank-bracket row (RankAwardRender), data int[]{type, id, count}: type 1 an item,
/// shown as "name x count"; type 2 an alliance gift, one of it (count 0), shown by its name.
/// </summary>
public class RankAwardItemRender : ARender
{
    private Text m_pNameText;

    void Awake()
    {
        m_pNameText = this.GetTText("Text_Name");
    }

    protected override void refreshView()
    {
        int[] pData = this.data as int[];
        if (pData[0] == 1)
        {
            m_pNameText.text = ItemConfProxy.GetInstance.GetItemVOByID(pData[1]).strName + " x " + pData[2];
        }
        else if (pData[0] == 2)
        {
            m_pNameText.text = AllianceGiftConfProxy.GetInstance.GetAllianceGiftVOByID(pData[1]).strName;
        }
    }
}
