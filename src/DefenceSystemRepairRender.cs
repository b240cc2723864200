/*
 * Shows one repairable unit. The icon and name are displayed, along with how many units are still
 * unselected and how many are selected for repair. A click while DefenceSystemService reports
 * progress offers acceleration. Otherwise it sets the active repair unit and opens the repair
 * selection view.
 */
using UnityEngine.UI;
using UnityEngine;

public class DefenceSystemRepairRender : ARender
{
    private Image m_pIcon;
    private Text m_pALLText;
    private Text m_pNameText;
    private Text m_pNowText;
    void Awake()
    {
        m_pIcon = this.transform.Find("Image_Icon").GetComponent<Image>();
        m_pALLText = this.transform.Find("InfoPanel/Text_All").GetComponent<Text>();
        m_pNowText = this.transform.Find("InfoPanel/Text_Now").GetComponent<Text>();
        m_pNameText = this.transform.Find("Text_Name").GetComponent<Text>();
    }

    protected override void onSetData()
    {
        refreshView();
        _needRefreshView = false;
    }

    protected override void refreshView()
    {
        RepairUnitVO vo = (this.data as RepairUnitVO);

        m_pIcon.sprite = TResources.loadSprite(vo.icon, "png");
        m_pNameText.text = vo.name;
        // Shows the count left after the current selection; for example, 10 repairable with 4
        // selected shows 6 here and 4 below.
        m_pALLText.text = (vo.nRepairableCount - vo.nSelectRepairCount).ToString();
        m_pNowText.text = (vo.nSelectRepairCount).ToString();
    }

    public override void onClickRender()
    {
        // A repair cannot be started while a progress exists, so the alert offers to accelerate
        // that progress instead.
        if (TInstanceWithEventDispatcher<DefenceSystemService>.GetInstance.GetProgressInfo() != null)
        {
            Alert.Show(LM.getText("com@DefenceSystemAlert2"), (object pObj) => {
                (new HandleDefenceSystemAccCommand() as ICommand).excute(TInstanceWithEventDispatcher<DefenceSystemService>.GetInstance.GetProgressInfo());
            }, null, null,
                LM.getText("com@accelerateLabel"), LM.getText("com@no"));
        }

        else
        {
            // The unit is set on the session before the selection view is created.
            TInstanceWithEventDispatcher<BattleUnitRepairSession>.GetInstance.pActiveRepairUnit = data as RepairUnitVO;
            BattleUnitRepairSelectView.Create();
        }
    }

 
   
}
