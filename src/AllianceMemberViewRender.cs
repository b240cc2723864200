/*
 * List row for one level section. It takes a list of members sharing a level, shows that level's
 * title and icon, and feeds the members to a nested list. A section whose data is empty destroys
 * itself.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using ArabicSupport;
using data;

public class AllianceMemberViewRender : ARender
{
    private Image m_pLevelImage;
    private SimpleVList m_pSimpleVList;
    private Text m_pTitleText;

    private int m_nLevel;

    void Awake()
    {
        m_pLevelImage = transform.Find("Panel_Head/Image").GetComponent<Image>();
        m_pSimpleVList = transform.GetComponent<SimpleVList>();
        m_pTitleText = transform.Find("Panel_Head/Text").GetComponent<Text>();
    }

    void Start()
    {
        this.refreshView();
        // Draws at once on Start, then clears _needRefreshView, so a refresh requested before
        // Start counts as done.
        _needRefreshView = false;
    }

    protected override void refreshView()
    {
        List<DBUnionUser> pData = this.data as List<DBUnionUser>;

        // The level comes from the first member, because the service groups members by level. Data
        // that is empty or not a member list removes the row.
        if (pData != null && pData.Count > 0)
        {
            DBUnionUser pDBUnionUser = pData[0];
            m_nLevel = pDBUnionUser.user_level;
            LM.setText(m_pTitleText, "AllianceAuthorityChangeView@Text_" + m_nLevel);
            m_pLevelImage.sprite = TResources.loadSprite("icon/alliance/allianceLevel/" + m_nLevel, "png");
            m_pSimpleVList.dataProvider = DataProviderUtil.getDataProvier(pData);
        }
        else
        {
            GameObject.Destroy(this.gameObject);
        }
    }

    public void OnInfoBtnClick()
    {
        // Opens the level detail view for this section, with the root object as the view to return
        // to.
        ALAuthority2ndView.create().InitView(m_nLevel, this.transform.root.gameObject);
    }
}
