using System;
using System.Collections.Generic;
using System.Linq;
using data;
using ProtoBuf;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>Quests, events and their alliance ranking, the premium level-up alert, against the stand-in server's
    /// quests, events and premium state; the quest screen and the kingdom event panel open from their prefabs.</summary>
    public class QuestTests
    {
        public QuestTests()
        {
            Session.Start();
        }

        static CUserData Client
        {
            get { return LoginService.Instance.loginInfo.home_user_data; }
        }

        /// <summary>Sends a quest request and waits for the QUEST_UPDATE it brings; false when none comes.</summary>
        static bool QuestUpdateAfter(Action send, float seconds = 5)
        {
            bool updated = false;
            Action<TEvent> onUpdate = e => updated = true;
            QuestService.instance.addEventListener(QuestService.QUEST_UPDATE, onUpdate);
            try
            {
                send();
                return Session.Until(() => updated, seconds);
            }
            finally
            {
                QuestService.instance.removeEventListener(QuestService.QUEST_UPDATE, onUpdate);
            }
        }

        // QuestTypeVO and the quest service: begin puts the quest on its kind's timer (a second begin is refused),
        // the award waits for the timer (sped to its end with cash here), then brings items and resources;
        // a premium quest adds to the premium score and, at 1000, brings the score award.
        [Theory]
        [InlineData(MissionKind.DAY_MISSION)]
        [InlineData(MissionKind.VIP_MISSION)]
        public void BeginRunsQuestOnTimerAndAwardFollowsTimer(MissionKind kind)
        {
            QuestTypeVO before = new QuestTypeVO(kind, QuestService.instance.questData);
            Assert.Equal(0, before.doingQuestID);
            Assert.Null(before.progressInfo);
            List<QuestVO> fresh = before.questVOList.FindAll(q => q.data.status == QuestVO.STATUS_NEW);
            Assert.True(fresh.Count >= 2, "seeded quests of the kind");
            QuestVO quest = fresh[0];
            int available = before.availableNum;

            Assert.True(QuestUpdateAfter(() => QuestService.instance.reqBeginQuest(quest)), "begun");
            Assert.True(Session.Until(() => new QuestTypeVO(kind, QuestService.instance.questData).progressInfo != null), "timer");
            QuestTypeVO doing = new QuestTypeVO(kind, QuestService.instance.questData);
            Assert.Equal(quest.data.inst_id, doing.doingQuestID);
            Assert.Equal(available - 1, doing.availableNum);
            Assert.Equal(quest.data.inst_id.ToString(), doing.progressInfo.param);
            Assert.Equal((uint)quest.data.use_time, doing.progressInfo.totaltime);
            // The HUD's timer list shows it in the kind's own row, named for the kind.
            GameObject hud = new GameObject("SCProgressView");
            hud.AddComponent<SCProgressView>();
            string kindName = LM.getText(kind == MissionKind.DAY_MISSION ? "com@dayMission" : "com@vipMission");
            bool shown = Session.Until(() => Array.Exists(hud.GetComponentsInChildren<Text>(), t => t.name == "nameTxt" && t.text == kindName), 3);
            UnityEngine.Object.Destroy(hud);
            Assert.True(shown, "quest timer row");
            QuestVO running = QuestService.instance.getQuestVOByInstID(quest.data.inst_id);
            Assert.True(running.isDoing && !running.hasFinished);
            Assert.True(doing.questVOList.Find(q => q.data.inst_id == quest.data.inst_id).isDoing);

            Assert.False(QuestUpdateAfter(() => QuestService.instance.reqBeginQuest(fresh[1]), 1), "second begin refused");
            Assert.False(QuestUpdateAfter(() => QuestService.instance.reqQuestAward(running), 1), "award refused while running");

            int itemId = quest.data.award_list[0].id;
            int items = PackService.GetInstance.GetItemNum(itemId);
            ulong stone = Client.base_info.source1;
            int completed = kind == MissionKind.DAY_MISSION ? Client.mission_info.single_mission.complete_num : Client.mission_info.vip_mission.complete_num;
            if (kind == MissionKind.VIP_MISSION)
            {
                Session.Server.State.User.mission_info.vip_mission.vip_count = 1000 - 100 * quest.data.level;
            }
            List<AwardInfo> scoreAward = null;
            Action<TEvent> onScoreAward = e => scoreAward = (List<AwardInfo>)e.data;
            QuestService.instance.addEventListener(QuestService.GET_VIP_SCORE_AWARD, onScoreAward);
            try
            {
                ProgressService.instance.reqSpeedUp(doing.progressInfo.progress_inst, 0, 0);
                Assert.True(Session.Until(() => new QuestTypeVO(kind, QuestService.instance.questData).progressInfo == null), "timer sped to its end");
                Assert.True(QuestService.instance.getQuestVOByInstID(quest.data.inst_id).hasFinished);
                Assert.True(QuestUpdateAfter(() => QuestService.instance.reqQuestAward(running)), "awarded");
                Assert.True(Session.Until(() => PackService.GetInstance.GetItemNum(itemId) == items + quest.data.award_list[0].param), "award items");
            }
            finally
            {
                QuestService.instance.removeEventListener(QuestService.GET_VIP_SCORE_AWARD, onScoreAward);
            }
            QuestTypeVO after = new QuestTypeVO(kind, QuestService.instance.questData);
            Assert.Equal(0, after.doingQuestID);
            Assert.Null(QuestService.instance.getQuestVOByInstID(quest.data.inst_id));
            Assert.Equal(completed + 1, kind == MissionKind.DAY_MISSION ? Client.mission_info.single_mission.complete_num : Client.mission_info.vip_mission.complete_num);
            Assert.Equal(stone + (ulong)(500 * quest.data.level), Client.base_info.source1);
            if (kind == MissionKind.VIP_MISSION)
            {
                Assert.True(Session.Until(() => scoreAward != null), "premium score award");
                Assert.Equal(203, scoreAward[0].id);
                Assert.Equal(0, after.vipSocre);
            }
            else
            {
                Assert.Null(scoreAward);
            }
        }

        // The quest screen opens on the daily quests; its refresh asks to use the kind's refresh item; confirming
        // replaces the quests not begun (paid with 50 cash without the item) and the refresh button waits for the answer.
        // A quest's row shows its name and state; the quest is begun from its row and, its timer sped to its end (the
        // server's mission-complete notice redraws the row), claimed; a second one begun then has its timer running until
        // its time runs out.
        [Fact]
        public void QuestScreenRefreshReplacesQuestsNotBegunAndRowsBeginAndClaim()
        {
            QuestView view = QuestView.create();
            GameObject root = view.gameObject;
            try
            {
                view.data = new QuestTypeVO(MissionKind.DAY_MISSION, QuestService.instance.questData);
                Button refreshBtn = root.transform.Find("bottom/refreshBtn").GetComponent<Button>();
                List<int> oldIds = view.data.questVOList.ConvertAll(q => q.data.inst_id);
                int cash = Client.base_info.cash;
                Transform list = root.transform.Find("mask/list");
                // The list holds the timer and premium panels, then a row per quest.
                Assert.True(Session.Until(() => list.childCount == 2 + oldIds.Count), "quests listed");
                Assert.Equal(new[] { LM.getText("com@dayMission"), LM.getText("com@dayQuestDesc").Split('|')[2] },
                    new[] { root.transform.Find("ViewTopUI/nameTxt").GetComponent<Text>().text, root.transform.Find("top/questDescLabel").GetComponent<Text>().text });

                refreshBtn.onClick.Invoke();
                GameObject dialog = GameObject.Find("UseSingleItemView");
                Assert.Equal("Daily Quest Refresh x 0", dialog.transform.Find("Text_Item").GetComponent<Text>().text);
                Assert.True(QuestUpdateAfter(() =>
                {
                    dialog.transform.Find("OKBtn").GetComponent<Button>().onClick.Invoke();
                    Assert.False(refreshBtn.interactable);
                }), "refreshed");
                Assert.True(Session.Until(() => refreshBtn.interactable && Client.base_info.cash == cash - 50), "button back, cash paid");

                QuestTypeVO now = new QuestTypeVO(MissionKind.DAY_MISSION, QuestService.instance.questData);
                Assert.Equal(oldIds.Count, now.questList.Count);
                Assert.All(now.questList, q => Assert.True(q.status != QuestVO.STATUS_NEW || !oldIds.Contains(q.inst_id)));
                Assert.Equal(now.questList.Count, now.availableNum);
                Assert.InRange(now.roundLeftTime, 21590, 21610);

                QuestRender row = root.GetComponentsInChildren<QuestRender>()[0];
                Func<string, bool> shows = name => row.transform.Find(name).gameObject.activeSelf;
                Assert.True(Session.Until(() => row.GetTText("Text_State").text == "Not started" && shows("Button_Begin") && !shows("Button_Award")), "quest not begun");
                QuestVO quest = (QuestVO)row.data;
                Assert.Equal("Level " + quest.data.level + " quest", row.GetTText("Text_Name").text);
                Assert.True(QuestUpdateAfter(() => row.transform.Find("Button_Begin").GetComponent<Button>().onClick.Invoke()), "begun from its row");
                Assert.True(Session.Until(() => (row = root.GetComponentsInChildren<QuestRender>().First(r => ((QuestVO)r.data).data.inst_id == quest.data.inst_id))
                    .GetTText("Text_State").text == "In progress" && !shows("Button_Begin") && !shows("Button_Award")), "running");
                // The time runs out on the screen a moment before the server tells: the screen's timer loop ends.
                ProgressInfo first = new QuestTypeVO(MissionKind.DAY_MISSION, QuestService.instance.questData).progressInfo;
                first.begin -= first.totaltime;
                Engine.Run(1.1f);
                ProgressService.instance.reqSpeedUp(first.progress_inst, 0, 0);
                Assert.True(Session.Until(() => row.GetTText("Text_State").text == "Completed" && shows("Button_Award")), "finished");
                Assert.True(QuestUpdateAfter(() => row.transform.Find("Button_Award").GetComponent<Button>().onClick.Invoke()), "claimed from its row");

                // A second quest begun on the open screen counts down too; its time running out on the server ends its
                // timer: the progress panel goes and the row shows it finished (then the quests are put back).
                DBMissionData server = Serializer.DeepClone(Session.Server.State.User.mission_info), client = Serializer.DeepClone(Client.mission_info);
                row = root.GetComponentsInChildren<QuestRender>()[0];
                Session.Server.State.User.mission_info.single_mission.union_mission_list.Find(q => q.inst_id == ((QuestVO)row.data).data.inst_id).use_time = 2;
                Assert.True(QuestUpdateAfter(() => row.transform.Find("Button_Begin").GetComponent<Button>().onClick.Invoke()), "second begun");
                Text time = root.transform.Find("mask/list/progress/timeTxt").GetComponent<Text>();
                string shown = time.text;
                Assert.True(Session.Until(() => time.text != shown, 3), "second timer counts down");
                Assert.True(Session.Until(() => !root.transform.Find("mask/list/progress").GetComponent<SwitchVisible>().isVisible
                    && root.GetComponentsInChildren<QuestRender>()[0].GetTText("Text_State").text == "Completed", 5), "second ran out");
                Session.Server.State.User.mission_info = server;
                Client.mission_info = client;
            }
            finally
            {
                UnityEngine.Object.Destroy(root);
            }
        }

        // The event service fetches the events of the player's kingdom and their details; the player's and
        // the alliance's points; the alliance panel lists the top members and opens the full ranking.
        [Fact]
        public void EventsArriveWithPointsAndAllianceRanking()
        {
            EventService events = TInstanceWithEventDispatcher<EventService>.GetInstance;
            Assert.True(Session.Until(() => new[] { 1, 2 }.All(t => events.GetEventAdvancedVOByType(t) != null && events.GetEventAdvancedVOByType(t).pEventInfo != null)), "events and details");
            EventAdvancedVO kingdom = events.GetEventAdvancedVOByType(1);
            EventAdvancedVO personal = events.GetEventAdvancedVOByType(2);
            Assert.InRange(kingdom.nLeftTime, 1, 86400);
            Assert.InRange(personal.nLeftTime, 7100, 7210);
            Assert.Equal(new List<int> { Client.base_info.base_k, Client.base_info.base_k + 1 }, kingdom.pEventInfo.VSServer);
            Assert.Null(personal.pEventInfo.union_event_info);

            int eventId = kingdom.pEventInfo.event_id;
            Assert.Equal(650ul, events.GetEventPointByID(eventId, 1, false));
            Assert.Equal(1850ul, events.GetEventPointByID(eventId, 1, true));
            List<AllianceEventRankInfo> top = events.GetTop5AllianceEventRankInfoByEventType(1);
            Assert.Equal(new[] { 10002, LoginService.Instance.userID, 10003 }, top.ConvertAll(r => r.pDBUnionUser.user_id).ToArray());

            // A point notice from the server changes the player's points.
            bool changed = false;
            Action<TEvent> onChange = e => changed = true;
            events.AddEventListener(EventService.ON_EVENT_POINT_CHANGE, onChange);
            CsInfo notice = new CsInfo { cmd = CmdID.RspNoticeEventPoints, ext_info1 = new CsExtInfo1 { rsp_notice_event_points = new CmdRspNoticeEventPoints() } };
            notice.ext_info1.rsp_notice_event_points.event_info.Add(new OnceEventInfo { event_id = eventId, event_type = 1, point = 700 });
            Session.Server.Push(notice);
            Assert.True(Session.Until(() => changed), "point notice");
            events.RemoveEventListener(EventService.ON_EVENT_POINT_CHANGE, onChange);
            Assert.Equal(700ul, events.GetEventPointByID(eventId, 1, false));

            // The kingdom event panel of the event screen shows the event: the kingdoms, the rank brackets as rows
            // with their awards (rank 1: event gift 3 of three items, 2~10: gift 2 of two; the alliance's: one gift each),
            // the alliance's top members (names from the players' simple info); it opens the full ranking and the
            // instructions.
            top.ForEach(r => AllianceCreateAndJoinService.instance.getUserSimpleInfoByID(r.pDBUnionUser.user_id));
            Assert.True(Session.Until(() => top.TrueForAll(r => AllianceCreateAndJoinService.instance.getUserSimpleInfoByID(r.pDBUnionUser.user_id, false) != null)), "names");
            GameObject screen = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("ui/event/KingdomEventInfoPanel"));
            try
            {
                screen.GetComponent<KingdomEventInfoPanel>().data = kingdom;
                Transform list = screen.transform.Find("EventAllianceRankPanel/List");
                Assert.True(Session.Until(() => list.childCount == 3 && list.GetChild(0).Find("Text_Num").GetComponent<Text>().text != string.Empty), "rows");
                Assert.Equal("Mira", list.GetChild(0).Find("Text_Name").GetComponent<Text>().text);
                Assert.Equal(900.ToString("N0"), list.GetChild(0).Find("Text_Num").GetComponent<Text>().text);
                Assert.Equal(Client.base_info.base_k + " VS " + (Client.base_info.base_k + 1), screen.transform.Find("Panel_2/Panel_VS/Text").GetComponent<Text>().text);
                Transform ranks = screen.transform.Find("RankAwardPanel_1/List"), allianceRanks = screen.transform.Find("RankAwardPanel_2/List");
                // A bracket row holds its title, then its awards.
                Assert.True(Session.Until(() => ranks.childCount == 2 && ranks.GetChild(0).childCount == 4 && ranks.GetChild(1).childCount == 3
                    && allianceRanks.childCount == 2 && allianceRanks.GetChild(1).childCount == 2), "rank brackets");
                Assert.Equal(new[] { LM.getText("RankAwardRender@Text_Title", "1"), LM.getText("RankAwardRender@Text_Title", "2~10"), LM.getText("RankAwardRender@Text_Title", "2~5") },
                    new[] { ranks.GetChild(0), ranks.GetChild(1), allianceRanks.GetChild(1) }.Select(r => r.Find("Text_Title").GetComponent<Text>().text));
                // Each award row shows the item's name and count, or the alliance gift's name.
                Func<Transform, string> awards = r => string.Join(", ", r.GetComponentsInChildren<RankAwardItemRender>().Select(w => w.GetTText("Text_Name").text));
                Transform[] brackets = { ranks.GetChild(0), ranks.GetChild(1), allianceRanks.GetChild(0), allianceRanks.GetChild(1) };
                string[] shown = { "Supply Gift x 1, Speed-up 1 h x 3, Silver Crate x 10", "Ore Crate x 5, Speed-up 1 h x 1", "Gold Chest", "Silver Chest" };
                Session.Until(() => shown.SequenceEqual(brackets.Select(awards)), 3);
                Assert.Equal(shown, brackets.Select(awards));

                screen.transform.Find("EventAllianceRankPanel/Button_ShowRank").GetComponent<Button>().onClick.Invoke();
                GameObject ranking = GameObject.Find("EventAllianceRankView");
                Assert.False(screen.activeSelf);
                Assert.True(Session.Until(() => ranking.transform.Find("List").childCount == 3), "full ranking");
                Assert.Equal("Dorn", ranking.transform.Find("List/Render_2/Text_Name").GetComponent<Text>().text);
                ranking.transform.Find("CloseBtn").GetComponent<Button>().onClick.Invoke();
                Assert.True(Session.Until(() => screen.activeSelf), "back to the event screen");

                screen.transform.Find("Button_OperatingInstructions").GetComponent<Button>().onClick.Invoke();
                GameObject instructions = UnityEngine.Object.FindObjectOfType<KingdomEventInfoView>().gameObject;
                instructions.transform.Find("Button_Close").GetComponent<Button>().onClick.Invoke();
                Assert.True(Session.Until(() => instructions == null), "instructions closed");
            }
            finally
            {
                notice.ext_info1.rsp_notice_event_points.event_info[0].point = 650;
                Session.Server.Push(notice);
                Session.Until(() => events.GetEventPointByID(eventId, 1, false) == 650, 5);
                UnityEngine.Object.Destroy(screen);
            }
        }

        // The command center's level-up alert (level 3: its gifts, the building and feature it
        // unlocks, the higher troop limit) closes from its button; after a premium level-up (level 3
        // from the server's premium info) the alert shows that level's perks.
        [Fact]
        public void StrongholdAndPremiumLevelUpAlertsShowWhatTheLevelBrings()
        {
            DBVipInfo server = Session.Server.State.User.vip_info;
            DBVipInfo saved = new DBVipInfo { vip_level = server.vip_level, points = server.points, begin_time = server.begin_time, total_time = server.total_time };
            VIPService vip = TInstanceWithEventDispatcher<VIPService>.GetInstance;
            bool got = false;
            Action<TEvent> onInfo = e => got = true;
            vip.AddEventListener(VIPService.RSP_VIP_INFO_SUCCESS, onInfo);
            GameObject root = StrongHoldAlertView.create().gameObject;
            Func<string, string> text = path => root.transform.Find("Panel/" + path).GetComponent<Text>().text;
            try
            {
                root.GetComponent<StrongHoldAlertView>().initView(201, null);
                Assert.True(Session.Until(() => text("Text") != string.Empty), "stronghold alert");
                Assert.Equal(LM.getText("com@StrongholdAlertTitle", 3), text("Text"));
                Assert.Equal(LM.getText("com@ResourceName1") + " + 3,000", text("mask/list/Panel_1/Panel/render_1/Text"));
                Assert.Equal(new[] { BuildConfProxy.instance.getBuildAdvancedVOByID(10).name + "\n", "Defence system unlocked" }, new[] { text("mask/list/Panel_2/Text"), text("mask/list/Panel_3/Text") });
                Assert.True(root.transform.Find("Panel/mask/list/Text").gameObject.activeSelf);
                root.transform.Find("Panel/closeBtn").GetComponent<Button>().onClick.Invoke();
                Assert.True(Session.Until(() => root == null), "closed");

                server.vip_level = 3;
                server.points = 2100;
                server.begin_time = Session.Server.State.Now;
                server.total_time = 86400;
                vip.reqVipInfo();
                Assert.True(Session.Until(() => got), "premium info");
                Assert.Equal(3, vip.getEnableVIPLevel());

                root = StrongHoldAlertView.create().gameObject;
                root.GetComponent<StrongHoldAlertView>().initView(VIPProxy.instance.getVIPVOByLevel(Client.vip_info.vip_level), null);
                SimpleVList perks = root.transform.Find("Panel/mask/list/vipPanel").GetComponent<SimpleVList>();
                Assert.True(Session.Until(() => perks.dataProvider != null), "perks shown");
                Assert.Equal(new object[] { "Free speed-up 15 min", "Resource production +10%", "Premium missions", "Premium mission rewards" }, perks.dataProvider);
                Assert.Equal(4, perks.getRenderNum());
                Assert.True(Session.Until(() => perks.GetComponentsInChildren<StrongHoldAlertVipRender>().All(r => r.GetTText("Text").text != string.Empty)), "perk rows drawn");
                Assert.Equal(perks.dataProvider, perks.GetComponentsInChildren<StrongHoldAlertVipRender>().Select(r => r.GetTText("Text").text));
                Assert.False(root.transform.Find("Panel/mask/list/Panel_1").gameObject.activeSelf);
                Assert.False(root.transform.Find("Panel/mask/list/Text").gameObject.activeSelf);
                Assert.Equal(LM.getText("com@VIPLevelUp", "3"), text("Text"));
            }
            finally
            {
                server.vip_level = saved.vip_level;
                server.points = saved.points;
                server.begin_time = saved.begin_time;
                server.total_time = saved.total_time;
                got = false;
                vip.reqVipInfo();
                Session.Until(() => got, 5);
                vip.RemoveEventListener(VIPService.RSP_VIP_INFO_SUCCESS, onInfo);
                UnityEngine.Object.Destroy(root);
            }
        }
    }
}
