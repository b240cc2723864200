using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using data;

/// <summary>
/// HUD list of the player's running timers (the scene object "SCProgressView"): one
/// SCGenericRender row per timer under "mask/list" (a quest timer's own subclass for those), each
/// with a speed-up button "accBtn" that asks the alliance for help or opens the quick buy as the
/// timer's kind allows. The list follows ProgressService; forceHide keeps it hidden (full-screen
/// map).
/// </summary>
public class SCProgressView : MonoBehaviour
{
    public static SCProgressView instance;

    private bool _forceHide;
    private bool _invalidate = true;

    public bool forceHide
    {
        get { return _forceHide; }
        set
        {
            _forceHide = value;
            ViewBuildUtil.GetOrAddChild(transform, "mask").SetActive(!value);
        }
    }

    void Awake()
    {
        instance = this;
        ViewBuildUtil.GetOrAddChild(transform, "mask/list");
        ProgressService.instance.addEventListener(ProgressService.ON_PROGRESS_UPDATE, onProgressUpdate);
    }

    private void onProgressUpdate(TEvent e)
    {
        _invalidate = true;
    }

    void Update()
    {
        if (_invalidate)
        {
            refreshView();
        }
    }

    private void refreshView()
    {
        _invalidate = false;
        Transform list = ViewBuildUtil.GetOrAddChild(transform, "mask/list").transform;
        foreach (Transform row in list)
        {
            Destroy(row.gameObject);
        }
        foreach (ProgressInfo progress in ProgressService.instance.getProgressList())
        {
            if (ProgressUpdateManager.getLeftTime(progress) <= 0)
            {
                continue;
            }
            GameObject rowObject = new GameObject("SCGenericRender(Clone)");
            rowObject.transform.SetParent(list, false);
            SCGenericRender render = (SCGenericRender)rowObject.AddComponent(getRenderType(progress.type));
            render.data = progress;
            ViewBuildUtil.AddButton(rowObject.transform, "accBtn", LM.getText("com@acc"), null);
        }
    }

    /// <summary>
    /// The row class of a timer kind: the quest timers have their own rows (TodayWorkingView.cs).
    /// </summary>
    private static System.Type getRenderType(ProgressType type)
    {
        switch (type)
        {
            case ProgressType.DayMissionProgress:
                return typeof(SCGenericDayQuestRender);
            case ProgressType.UnionMissionProgress:
                return typeof(SCGenericUnionQuestRender);
            case ProgressType.VipMissionProgress:
                return typeof(SCGenericVipQuestRender);
            default:
                return typeof(SCGenericRender);
        }
    }

    /// <summary>
    /// Speeds a timer up the way its kind allows.
    /// </summary>
    public static void acc(ProgressInfo progress)
    {
        switch (progress.type)
        {
            case ProgressType.BuildProgress:
            case ProgressType.ReseacheProgress:
                new HandleBuildOrTecAccCommand().excute(progress);
                break;
            case ProgressType.RepairProgrss:
                new HandleRepairCenterAccCommand().excute(progress);
                break;
            case ProgressType.DefenceRepairProgress:
            case ProgressType.DefenceProgrss:
                new HandleDefenceSystemAccCommand().excute(progress);
                break;
            default:
                QuickBuyData data = new QuickBuyData();
                data.pProgressInfo = progress;
                new QuickBuyCommand().excute(data);
                break;
        }
    }

    void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
        if (ProgressService.hasInstance())
        {
            ProgressService.instance.removeEventListener(ProgressService.ON_PROGRESS_UPDATE, onProgressUpdate);
        }
    }
}
