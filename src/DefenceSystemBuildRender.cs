/*
 * Shows one buildable defence unit in a list. Awake caches the child widgets, and refreshView
 * fills them from the BattleUnitVO data. A click records the unit in the build session, then opens
 * either the selection view or the locked view.
 */
using UnityEngine.UI;
using UnityEngine;

public class DefenceSystemBuildRender : ARender
{
    private GameObject m_pMask;
    private Image m_pIcon;
    private Text m_pALLText;
    private Text m_pNameText;
    public bool canClick = true;
    void Awake()
    {
        m_pMask = this.transform.Find("ImageMask").gameObject;
        m_pIcon = this.transform.Find("Image_Icon").GetComponent<Image>();
        m_pALLText = this.transform.Find("InfoPanel/Text_All").GetComponent<Text>();
        m_pNameText = this.transform.Find("Text_Name").GetComponent<Text>();
    }

    /// <summary>
    /// The view is refreshed immediately, so the pending-refresh flag is cleared.
    /// </summary>
    protected override void onSetData()
    {
        refreshView();
        _needRefreshView = false;
    }

    protected override void refreshView()
    {
        BattleUnitVO vo = (this.data as BattleUnitVO);

        // The mask covers the entry while the unit's dependency is not met.
        m_pMask.SetActive(!vo.isMeetDependent);
        m_pIcon.sprite = TResources.loadSprite(vo.icon, "png");
        m_pNameText.text = vo.name;
        m_pALLText.text = TInstanceWithEventDispatcher<DefenceSystemService>.GetInstance.GetUnitCountByID(vo.id).ToString();
    }

    public override void onClickRender()
    {
        if (!canClick)
            return;
        // The unit is stored in the session before either view is created, whichever branch runs.
        BattleUnitBuildSession.GetInstance.pActiveBattleUnit = data as BattleUnitVO;
        if ((this.data as BattleUnitVO).isMeetDependent)
            BattleUnitSelectView.Create();
        else
        BattleUnitLockView.Create().InitView(this.transform.root.gameObject);
    }
}
