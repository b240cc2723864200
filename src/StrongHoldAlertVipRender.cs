using UnityEngine.UI;

/// <summary>
/// One perk row of the premium level-up alert (StrongHoldAlertView's vipPanel): the perk text.
/// </summary>
public class StrongHoldAlertVipRender : ARender
{
    private Text m_pText;

    void Awake()
    {
        m_pText = this.GetTText("Text");
    }

    protected override void refreshView()
    {
        m_pText.text = this.data as string;
    }
}
