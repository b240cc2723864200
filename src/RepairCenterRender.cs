/*
 * Shows one repairable unit as a list row. A click makes it the session's active unit and opens
 * the selection view.
 */
using UnityEngine;
using UnityEngine.UI;

public class RepairCenterRender : ARender
{
    private Image m_pIcon;
    private Text m_pALLText;
    private Text m_pNameText;
    private Text m_pNowText;

    private void Awake()
    {
        m_pIcon = transform.Find("Image_Icon").GetComponent<Image>();
        m_pALLText = transform.Find("InfoPanel/Text_All").GetComponent<Text>();
        m_pNowText = transform.Find("InfoPanel/Text_Now").GetComponent<Text>();
        m_pNameText = transform.Find("Text_Name").GetComponent<Text>();
    }

    protected override void onSetData()
    {
        refreshView();
        // refreshView has just run, so the pending-refresh flag is cleared to avoid a second
        // redraw.
        _needRefreshView = false;
    }

    protected override void refreshView()
    {
        RepairUnitVO Vo = data as RepairUnitVO;

        m_pIcon.sprite = TResources.loadSprite(Vo.icon, "png");
        m_pNameText.text = Vo.name;
        // The total field shows what is still unselected: 10 repairable with 3 selected shows 7
        // here and 3 in the current field.
        m_pALLText.text = (Vo.nRepairableCount - Vo.nSelectRepairCount).ToString();
        m_pNowText.text = Vo.nSelectRepairCount.ToString();
    }
    public override void onClickRender()
    {
        TInstanceWithEventDispatcher<BattleUnitRepairSession>.GetInstance.pActiveRepairUnit = data as RepairUnitVO;
        BattleUnitRepairSelectView.Create();
    }
}
