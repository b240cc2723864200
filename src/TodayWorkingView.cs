/*
 * Three list-row renderers derived from SCGenericRender, one each for the day, union and VIP
 * mission timers. Each supplies its icon, title and status text, and an acc action that finds the
 * first progress entry of its own ProgressType and passes it to HandleBuildOrTecAccCommand. The
 * union row also removes itself when login data has no union data; it checks this on init and on
 * each progress update.
 */
using UnityEngine;
using data;
using UnityEngine.UI;

internal class SCGenericDayQuestRender : SCGenericRender
{
    private QuestVO questVO
    {
        get
        {
            // Returns null when the row's data is not a ProgressInfo; otherwise param must be
            // numeric text, because int.Parse throws on anything else.
            ProgressInfo pInfo = this.data as ProgressInfo;
            if (pInfo == null) return null;

            QuestVO questVO = QuestService.instance.getQuestVOByInstID(int.Parse(pInfo.param));
            return questVO;
        }
    }

    protected override Sprite getIconSprite()
    {
        return proIcons.dayMissionIcon;
    }

    protected override string getName()
    {
        return LM.getText("com@dayMission");
    }

    protected override string getProcessName()
    {
        return LM.getText("com@doing");
    }

    public override void acc()
    {
        // List.Find returns null when no day-mission progress exists, and that null is what the
        // command receives.
        ProgressInfo proInfo = ProgressService.instance.getProgressList().Find(p => p.type == ProgressType.DayMissionProgress);
        new HandleBuildOrTecAccCommand().excute(proInfo);
        // The button is disabled only after the command has been issued.
        transform.Find("accBtn").gameObject.AddComponent<DisableButton>();
    }
}



internal class SCGenericUnionQuestRender : SCGenericRender
{

    private QuestVO questVO
    {
        get
        {
            ProgressInfo pInfo = this.data as ProgressInfo;
            if (pInfo == null) return null;

            QuestVO questVO = QuestService.instance.getQuestVOByInstID(int.Parse(pInfo.param));
            return questVO;
        }
    }

    override protected void init()
    {
        base.init();
        // Checked at init and again on every progress update, so a row shown before the player
        // left the union is removed at the next update.
        checkInUnion();
    }

    protected override void updateProgress()
    {
        base.updateProgress();
        checkInUnion();
    }

    void checkInUnion()
    {
        // A missing loginInfo also removes the row, not only a missing union_data.
        if(LoginService.Instance.loginInfo == null || LoginService.Instance.loginInfo.union_data == null)
        {
            Destroy(gameObject);
        }
    }

    protected override Sprite getIconSprite()
    {
        return proIcons.unionMissionIcon;
    }

    protected override string getName()
    {
        return LM.getText("com@unionMission");
    }

    protected override string getProcessName()
    {
        return LM.getText("com@doing");
    }
    public override void acc()
    {
        // Searches for the union progress type; the matching ProgressType decides which timer gets
        // accelerated.
        ProgressInfo proInfo = ProgressService.instance.getProgressList().Find(p => p.type == ProgressType.UnionMissionProgress);
        new HandleBuildOrTecAccCommand().excute(proInfo);
        transform.Find("accBtn").gameObject.AddComponent<DisableButton>();
    }
}





internal class SCGenericVipQuestRender : SCGenericRender
{
    private QuestVO questVO
    {
        get
        {
            ProgressInfo pInfo = this.data as ProgressInfo;
            if (pInfo == null) return null;

            QuestVO questVO = QuestService.instance.getQuestVOByInstID(int.Parse(pInfo.param));
            return questVO;
        }
    }

    protected override Sprite getIconSprite()
    {
        return proIcons.vipMissionIcon;
    }

    protected override string getName()
    {
        return LM.getText("com@vipMission");
    }

    protected override string getProcessName()
    {
        return LM.getText("com@doing");
    }

    public override void acc()
    {
        // Same flow as the other two rows, keyed on the VIP progress type.
        ProgressInfo proInfo = ProgressService.instance.getProgressList().Find(p => p.type == ProgressType.VipMissionProgress);
        new HandleBuildOrTecAccCommand().excute(proInfo);
        transform.Find("accBtn").gameObject.AddComponent<DisableButton>();
    }
}
