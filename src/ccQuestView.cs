/*
 * QuestTypeVO wraps the server's DBMissionData for one MissionKind. Each time a property is read,
 * it branches on questKind to give the matching progress timer, round timing, counts, display
 * text, icon path and mission lists. QuestView is the panel that shows one QuestTypeVO: assigning
 * data marks it invalid, Update redraws on the next frame, and refreshView sorts the quest list,
 * fills the list control, and starts or stops the once-a-second coroutines for the progress bar
 * and VIP score. Service events replace data with a fresh QuestTypeVO built from QuestService.
 * OnDestroy removes the service listeners that Start registers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every property reads questData at the moment it is asked, so results follow the object that
/// questData refers to.
/// </summary>
public class QuestTypeVO
{   
    public DBMissionData questData;
    public MissionKind questKind;

    public QuestTypeVO(MissionKind questKind, DBMissionData questData)
    {
        this.questKind = questKind;
        this.questData = questData;
    }

    public ProgressInfo progressInfo
    {
        get {
            // Returns the first progress entry of the kind's type, or null when none exists.
            // BASE_MISSION and any other kind always give null.
            if (questKind == MissionKind.DAY_MISSION)
            {
                return ProgressService.instance.getProgressList().Find(p=>p.type == ProgressType.DayMissionProgress);
            }else if (questKind == MissionKind.UNION_MISSION)
            {
                return ProgressService.instance.getProgressList().Find(p => p.type == ProgressType.UnionMissionProgress);
            }else if(questKind == MissionKind.VIP_MISSION)
            {
                return ProgressService.instance.getProgressList().Find(p => p.type == ProgressType.VipMissionProgress);
            }
            return null;
        }
    }

    public int roundStartTime
    {
        get
        {
            if (questKind == MissionKind.DAY_MISSION)
            {
                // Each mission section stores its own round start; kinds without a round return 0.
                return (int)questData.single_mission.round_begin_time;
            }
            else if (questKind == MissionKind.UNION_MISSION)
            {
                return (int)questData.union_mission.round_begin_time;
            }
            else if (questKind == MissionKind.VIP_MISSION)
            {
                return (int)questData.vip_mission.round_begin_time;
            }
            return 0;
        }
    }

    public int roundLeftTime
    {
        get {
            // The round lasts 3600 * 6 = 21600. If 5000 has passed since roundStartTime, 16600 is
            // left; past the end, the result goes negative. For a kind with start 0, elapsed is
            // the full serverTime.
            return 3600 * 6- (LoginService.Instance.serverTime - roundStartTime);
        }
    }

    public int availableNum
    {
        get
        {
            if (questKind == MissionKind.DAY_MISSION)
            {
                // Counts entries whose status is 0. Union and VIP return 0 when their section is
                // null; the day section is read without that check.
                return questData.single_mission.union_mission_list.FindAll(p=>p.status == 0).Count;
            }
            else if (questKind == MissionKind.UNION_MISSION)
            {
                if(questData.union_mission != null)
                    return questData.union_mission.union_mission_list.FindAll(p => p.status == 0).Count;
            } else if (questKind == MissionKind.VIP_MISSION)
            {
                if (questData.vip_mission != null)
                    return questData.vip_mission.union_mission_list.FindAll(p => p.status == 0).Count;
            }
            return 0;
        }
    }

    public int finishedNum
    {
        get
        {
            if (questKind == MissionKind.DAY_MISSION)
            {
                // A QuestVO is built per entry just to evaluate hasFinished. For BASE_MISSION, the
                // count is the length of base_complete_mission instead.
                return questData.single_mission.union_mission_list.FindAll(p=> {
                    QuestVO vo = new QuestVO(p, MissionKind.DAY_MISSION);
                    return vo.hasFinished;
                }).Count;
            }
            else if (questKind == MissionKind.UNION_MISSION)
            {
                return questData.union_mission.union_mission_list.FindAll(p => {
                    QuestVO vo = new QuestVO(p, MissionKind.UNION_MISSION);
                    return vo.hasFinished;
                }).Count;
            } else if (questKind == MissionKind.VIP_MISSION)
            {
                return questData.vip_mission.union_mission_list.FindAll(p => {
                    QuestVO vo = new QuestVO(p, MissionKind.VIP_MISSION);
                    return vo.hasFinished;
                }).Count;
            }else if(questKind == MissionKind.BASE_MISSION)
            {
                return questData.base_complete_mission.Count;
            }
            return 0;
        }
    }

    public int doingQuestID
    {
        get
        {
            if(questKind == MissionKind.DAY_MISSION)
            {
                // Other kinds report 0 as the doing quest.
                return questData.single_mission.doing_mission;
            }else if(questKind == MissionKind.UNION_MISSION)
            {
                return questData.union_mission.doing_mission;
            }else if(questKind == MissionKind.VIP_MISSION)
            {
                return questData.vip_mission.doing_mission;
            }
            return 0;
        }
    }

    public string name
    {
        get
        {
            if(questKind == MissionKind.DAY_MISSION)
            {
                return LM.getText("com@dayMission");
            }else if (questKind == MissionKind.UNION_MISSION)
            {
                return LM.getText("com@unionMission");
            }
            else if (questKind == MissionKind.VIP_MISSION)
            {
                return LM.getText("com@vipMission");
            }else if (questKind == MissionKind.BASE_MISSION)
            {
                return LM.getText("com@baseMission");
            }
            return string.Empty;
        }
    }

    public string icon
    {
        get
        {
            if (questKind == MissionKind.DAY_MISSION)
            {
                // Builds paths such as "icon/other/questType1"; base missions use suffix 0, and
                // unknown kinds get an empty string.
                return "icon/other/questType" + 1;
            }
            else if (questKind == MissionKind.UNION_MISSION)
            {
                return "icon/other/questType" + 2;
            }
            else if (questKind == MissionKind.VIP_MISSION)
            {
                return "icon/other/questType" + 3;
            }
            else if (questKind == MissionKind.BASE_MISSION)
            {
                return "icon/other/questType" + 0;
            }
            return string.Empty;
        }
    }

    public int vipSocre
    {
        get
        {
            // Only VIP missions carry a score; every other kind reads 0.
            if(questKind == MissionKind.VIP_MISSION)
            {
                return questData.vip_mission.vip_count;
            }
            return 0;
        }
    }

    public List<AwardVO> vipAwardList
    {
        get
        {
            List<AwardVO> res = new List<AwardVO>();
            // Reads vip_mission whatever the kind is, and builds a new AwardVO list on each read.
            questData.vip_mission.award_list.ForEach(p => {
                res.Add(new AwardVO(p));
            });
            return res;
        }
    }

    public List<DBSpecialMission> questList
    {
        get
        {
            if(questKind == MissionKind.DAY_MISSION)
            {
                // Returns the section's own list, not a copy, so changes made through it alter
                // questData; other kinds get a new empty list.
                return questData.single_mission.union_mission_list;
            }else if(questKind == MissionKind.UNION_MISSION)
            {
                return questData.union_mission.union_mission_list;
            }else if(questKind == MissionKind.VIP_MISSION)
            {
                return questData.vip_mission.union_mission_list;
            }
            return new List<DBSpecialMission>();
        }
    }
    public List<QuestVO> questVOList
    {
        get
        {
            // A new list is built on each read, so refreshView can sort it without reordering
            // questData. BASE_MISSION yields an empty list.
            List<QuestVO> res = new List<QuestVO>();
            if(questKind == MissionKind.DAY_MISSION)
            {
                questData.single_mission.union_mission_list.ForEach(p => {
                    res.Add(new QuestVO(p, MissionKind.DAY_MISSION));
                });
            }
            if (questKind == MissionKind.UNION_MISSION)
            {
                questData.union_mission.union_mission_list.ForEach(p => {
                    res.Add(new QuestVO(p, MissionKind.UNION_MISSION));
                });
            }
            if (questKind == MissionKind.VIP_MISSION)
            {
                questData.vip_mission.union_mission_list.ForEach(p => {
                    res.Add(new QuestVO(p, MissionKind.VIP_MISSION));
                });
            }

            return res;
        }
    }
}


public class QuestView : MonoBehaviour
{

    /// <summary>
    /// Score at which the VIP bar is shown full and the collected text replaces the count.
    /// </summary>
    int maxVipScore = 1000;

    QuestTypeVO _data;
    IEnumerator _updateProgress;
    IEnumerator _updateVip;
    IEnumerator _updateCDRound;

    Text _timeTxt;
    Slider _timeSlider;

    /// <summary>
    /// Set by the data setter and by VIP info events; Update turns it into a single refreshView on
    /// the next frame.
    /// </summary>
    bool _invalidate = false;

    public static QuestView create()
    {
        // Only instantiates the prefab; the caller must assign data before Start runs.
        GameObject pre = Resources.Load<GameObject>("ui/building/quest/QuestView");
        GameObject item = Instantiate(pre) as GameObject;
        return item.GetComponent<QuestView>();
    }

    public QuestTypeVO data
    {
        get
        {
            return _data;
        }
        set
        {
            _data = value;
            // Several assignments in one frame lead to one redraw.
            _invalidate = true;
        }
    }

    /// <summary>
    /// Data must already be assigned before Start runs, because data.questKind is read here. The
    /// coroutine objects are made here so StopCoroutine can stop the same instance later; the
    /// progress loop is first made here and made again by refreshView each time it starts it.
    /// </summary>
    void Start()
    {
        _updateProgress = updateProgress();
        _updateVip = updateVIPScoreProgress();
        _updateCDRound = updateRoundCD();
        // The round countdown is started once here and runs for the view's whole life; it is never
        // stopped by refreshView.
        StartCoroutine(_updateCDRound);
        _timeTxt = transform.Find("mask/list/progress/timeTxt").GetComponent<Text>();
        _timeSlider = transform.Find("mask/list/progress/hor/Slider").GetComponent<Slider>();

        QuestService.instance.addEventListener("QUEST_UPDATE", onQuestUpdate);
        // The VIP award listener is added only for VIP views.
        if(data.questKind == MissionKind.VIP_MISSION)
        {
            QuestService.instance.addEventListener("GET_VIP_SCORE_AWARD", onGetVipScoreAward);
        }
        TInstanceWithEventDispatcher<VIPService>.GetInstance.AddEventListener("RSP_VIP_INFO_SUCCESS", onVipInfoChange);

        AllianceCreateAndJoinService.instance.addEventListener("ON_LEAVE_ALLIANCE", checkInUnion);
        // Run once right away, so a union view opened without a union closes immediately.
        checkInUnion(null);
        // Kept blank until the VIP coroutine first writes the refresh countdown.
        transform.Find("mask/list/vipCD/timeTxt").GetComponent<Text>().text = string.Empty;
    }


    void onVipInfoChange(TEvent e)
    {
        // Only flags the view; the redraw happens in the next Update.
        _invalidate = true;
    }

    

    void checkInUnion(TEvent e)
    {
        // All four conditions must hold: the login service exists, login info is present, there is
        // no union data, and this is the union view. Other kinds are never closed here.
        if(LoginService.hasInstance && LoginService.Instance.loginInfo != null && LoginService.Instance.loginInfo.union_data == null && data.questKind == MissionKind.UNION_MISSION)
        {
            Alert.Show(null, LM.getText("com@YouNeedUnionForUnionMission"));
            // isBack is set on the PreView component before the object is destroyed.
            this.GetComponent<PreView>().isBack = true;
            Destroy(this.gameObject);
        } 
    }

    void OnDestroy()
    {
        // Each listener is removed only when its service exists.
        if (QuestService.hasInstance())
            QuestService.instance.removeEventListener("GET_VIP_SCORE_AWARD", onGetVipScoreAward);
        if (QuestService.hasInstance())
            QuestService.instance.removeEventListener("QUEST_UPDATE", onQuestUpdate);
        if (AllianceCreateAndJoinService.hasIntance())
            AllianceCreateAndJoinService.instance.removeEventListener("ON_LEAVE_ALLIANCE", checkInUnion);
        if(TInstanceWithEventDispatcher<VIPService>.HasInstance)
            TInstanceWithEventDispatcher<VIPService>.GetInstance.RemoveEventListener("RSP_VIP_INFO_SUCCESS", onVipInfoChange);
    }

    void onGetVipScoreAward(TEvent e)
    {
        
    }

    void onQuestUpdate(TEvent e)
    {
        // Keeps the same kind but wraps the service's current questData; the setter then schedules
        // a redraw.
        data = new QuestTypeVO(data.questKind, QuestService.instance.questData);
    }

    void Update()
    {
        if(_invalidate)
        {
            refreshView();
        }
    }

    void refreshView()
    {
        // With no data, the flag stays set, so the redraw is retried every frame until data
        // arrives.
        if (data == null) return;
        _invalidate = false;
        List<QuestVO> listData = data.questVOList;
        // sortFuc puts finished quests first, then the one in progress, then higher levels.
        listData.Sort(sortFuc);
        transform.Find("mask/list").GetComponent<SimpleVList>().dataProvider = DataProviderUtil.getDataProvier(listData);
        transform.Find("mask/list/progress").GetComponent<SwitchVisible>().setVisible(data.progressInfo != null);
        // Stop first so a redraw never runs two progress coroutines at once.
        StopCoroutine(_updateProgress);
        if (data.progressInfo != null)
        {
            // A new enumerator is created each time, because one that already ended with break
            // would not run again.
            StartCoroutine(_updateProgress = updateProgress());
        }
        
        if(data.questKind == MissionKind.VIP_MISSION)
        {
            // The VIP loop is stopped first. It stays hidden when score_begin_time is 0 or the
            // enabled VIP level is below the minimum for score awards.
            StopCoroutine(_updateVip);
            if (data.questData.vip_mission.score_begin_time == 0 || TInstanceWithEventDispatcher<VIPService>.GetInstance.getEnableVIPLevel() <  VIPProxy.instance.getCanGetAwardScoreMinLevel())
            {
                transform.Find("mask/list/vipCD").GetComponent<SwitchVisible>().setVisible(false);
            }
            else
            {
                // The same enumerator made in Start is resumed here; since its loop never ends, it
                // carries on refreshing once a second.
                StartCoroutine(_updateVip);
                transform.Find("mask/list/vipCD").GetComponent<SwitchVisible>().setVisible(true);
            }
        }
        else
        {
            transform.Find("mask/list/vipCD").GetComponent<SwitchVisible>().setVisible(false);
        }

        if(data.questKind == MissionKind.DAY_MISSION)
        {
            this.GetTText("ViewTopUI/nameTxt").text = LM.getText("com@dayMission");
            // Shows the third '|' segment of the text; text with fewer than three segments makes
            // the index throw.
            this.GetTText("top/questDescLabel").text = LM.getText("com@dayQuestDesc").Split('|')[2];
        }else if(data.questKind == MissionKind.UNION_MISSION)
        {
            this.GetTText("ViewTopUI/nameTxt").text = LM.getText("com@unionMission");
            this.GetTText("top/questDescLabel").text = LM.getText("com@unionQuestDesc").Split('|')[2];
        }else if(data.questKind == MissionKind.VIP_MISSION)
        {
            this.GetTText("ViewTopUI/nameTxt").text = LM.getText("com@vipMission");
            this.GetTText("top/questDescLabel").text = LM.getText("com@vipQuestDesc").Split('|')[2];
        }
    }

    /// <summary>
    /// Finished adds 1000, in progress adds 100, and the level is added on top; the higher total
    /// sorts first. A finished level-3 quest (1003) precedes a doing level-20 one (120), which
    /// precedes an idle level-50 one (50).
    /// </summary>
    int sortFuc(QuestVO q1,QuestVO q2)
    {
        int we1 = 0;
        int we2 = 0;
        if (q1.hasFinished)
            we1 += 1000;
        if (q2.hasFinished)
            we2 += 1000;
        if (q1.isDoing)
            we1 += 100;
        if (q2.isDoing)
            we2 += 100;
        we1 += q1.data.level;
        we2 += q2.data.level;
        if (we1 > we2) return -1;
        if (we1 < we2) return 1;
        return 0;
    }

    IEnumerator updateRoundCD()
    {
        while (true)
        {
            if(data != null)
            {
                // Rewritten every second from roundLeftTime, which is recomputed from the server
                // time on each pass.
                transform.Find("top/Text").GetComponent<Text>().text = DateUtil.getTimeStr(data.roundLeftTime);
            }
            yield return new WaitForSeconds(1);
        }
    }

    /// <summary>
    /// The progress bar is refreshed once a second. The loop stops when the timer expires or
    /// disappears, and a later redraw starts a fresh one.
    /// </summary>
    IEnumerator updateProgress()
    {
        while (true)
        {
            // A VIP view is destroyed as soon as the enabled VIP level drops to 0 or below.
            if (data != null && data.questKind == MissionKind.VIP_MISSION && TInstanceWithEventDispatcher<VIPService>.GetInstance.getEnableVIPLevel() <= 0)
            {
                Destroy(this.gameObject);
                yield break;
            }
            ProgressInfo pInfo = data.progressInfo;
            if (pInfo != null)
            {
                int leftTime = ProgressUpdateManager.getLeftTime(pInfo);
                // A negative remaining time ends the loop and leaves the last shown values in
                // place.
                if (leftTime >= 0)
                {
                    _timeTxt.text = DateUtil.getTimeStr(leftTime);
                    _timeSlider.value = ProgressUpdateManager.getProgress(pInfo);
                }else
                {
                    break;
                }
            }
            else
            {
                break;
            }
            yield return new WaitForSeconds(1);
        }

    }

    IEnumerator updateVIPScoreProgress()
    {
        while (true)
        {
            // A score of 250 shows the bar at 0.25 and the text "250/1000"; at 1000 or more, the
            // bar is full and the collected text is shown.
            if (data.vipSocre < maxVipScore)
            {
                transform.Find("mask/list/vipCD/Slider").GetComponent<Slider>().value = data.vipSocre * 1.0f / maxVipScore;
                transform.Find("mask/list/vipCD/pTxt").GetComponent<Text>().text = data.vipSocre + "/" + maxVipScore;
            }
            else
            {
                transform.Find("mask/list/vipCD/Slider").GetComponent<Slider>().value = 1f;
                transform.Find("mask/list/vipCD/pTxt").GetComponent<Text>().text = LM.getText("com@haveGetVipScore");
            }
            // The score window is 86400 from score_begin_time; 3600 after the start, 82800 is
            // shown.
            transform.Find("mask/list/vipCD/timeTxt").GetComponent<Text>().text = LM.getText("com@refreshvipscore", DateUtil.getTimeStr(86400 - (LoginService.Instance.serverTime - (int)data.questData.vip_mission.score_begin_time)));
            yield return new WaitForSeconds(1);
        }
    }

    public void acc()
    {
        // The button is disabled before the command is sent.
        transform.Find("mask/list/progress/hor/accBtn").gameObject.AddComponent<DisableButton>();
        new HandleBuildOrTecAccCommand().excute(data.progressInfo);
    }

    public void moreInfo()
    {
        QuestInfoView view = QuestInfoView.create();
        view.kind = data.questKind;
    }

    public void refresh()
    {
        int itemID = 0;
        // Each kind uses its own refresh item ID; any other kind passes 0.
        if(data.questKind == MissionKind.DAY_MISSION)
        {
            itemID = 21;
        }else if(data.questKind == MissionKind.UNION_MISSION)
        {
            itemID = 22;
        }else if(data.questKind == MissionKind.VIP_MISSION)
        {
            itemID = 23;
        }
        // confirmRefresh runs only when the item dialog confirms.
        UseSingleItemView.show(itemID, LM.getText("com@refreshQuest"), confirmRefresh);
    }

    void confirmRefresh()
    {
        uint reqID = QuestService.instance.reqRefreshQuest(data.questKind);
        // The refresh button shows a loading state tied to this request's ID.
        ButtonLoading.show(reqID,transform.Find("bottom/refreshBtn").GetComponent<Button>());
    }
}
