using System;
using System.Collections.Generic;
using data;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>Issue 13 (area K): quests (K5/K6), events and their alliance ranking (K1-K4), the premium
    /// level-up alert (K7), against the stand-in server's quests, events and premium state.</summary>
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

        static T Child<T>(GameObject root, string path) where T : Component
        {
            Transform t = root.transform;
            foreach (string name in path.Split('/'))
            {
                Transform next = t.Find(name);
                if (next == null)
                {
                    next = new GameObject(name).transform;
                    next.SetParent(t, false);
                }
                t = next;
            }
            return t.GetComponent<T>() ?? t.gameObject.AddComponent<T>();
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
            // K6: the HUD's timer list shows it in the kind's own row, named for the kind.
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

        // K5: the quest screen's refresh asks to use the kind's refresh item; confirming replaces the quests not
        // begun (paid with 50 cash without the item) and the refresh button waits for the answer.
        [Fact]
        public void QuestScreenRefreshReplacesQuestsNotBegun()
        {
            GameObject root = new GameObject("QuestView");
            root.SetActive(false);
            try
            {
                Button refreshBtn = Child<Button>(root, "bottom/refreshBtn");
                QuestView view = root.AddComponent<QuestView>();
                view.data = new QuestTypeVO(MissionKind.DAY_MISSION, QuestService.instance.questData);
                List<int> oldIds = view.data.questVOList.ConvertAll(q => q.data.inst_id);
                int cash = Client.base_info.cash;

                view.refresh();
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
            }
            finally
            {
                UnityEngine.Object.Destroy(root);
            }
        }

        // K1-K4: the event service fetches the events of the player's kingdom and their details; the player's and
        // the alliance's points; the alliance panel lists the top members and opens the full ranking.
        [Fact]
        public void EventsArriveWithPointsAndAllianceRanking()
        {
            EventService events = TInstanceWithEventDispatcher<EventService>.GetInstance;
            Assert.True(Session.Until(() => events.pEventList.Count == 2 && events.pEventList.TrueForAll(e => e.pEventInfo != null)), "events and details");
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

            // K4: the top members in the panel's rows (names from the players' simple info), then the full ranking.
            top.ForEach(r => AllianceCreateAndJoinService.instance.getUserSimpleInfoByID(r.pDBUnionUser.user_id));
            Assert.True(Session.Until(() => top.TrueForAll(r => AllianceCreateAndJoinService.instance.getUserSimpleInfoByID(r.pDBUnionUser.user_id, false) != null)), "names");
            GameObject screen = new GameObject("EventScreen");
            GameObject row = new GameObject("Render");
            row.SetActive(false);
            try
            {
                Child<Image>(row, "Image_Icon");
                Child<Text>(row, "Text_Name");
                Child<Text>(row, "Text_Num");
                row.AddComponent<EventAllianceRankRender>();
                Child<SimpleVList>(screen, "EventAllianceRankPanel/List").renderPrefab = row;
                EventAllianceRankPanel panel = Child<EventAllianceRankPanel>(screen, "EventAllianceRankPanel");
                panel.SetAwardData(1, top);
                Transform list = panel.transform.Find("List");
                Assert.True(Session.Until(() => list.childCount == 3 && list.GetChild(0).Find("Text_Num").GetComponent<Text>().text != string.Empty), "rows");
                Assert.Equal("Mira", list.GetChild(0).Find("Text_Name").GetComponent<Text>().text);
                Assert.Equal(900.ToString("N0"), list.GetChild(0).Find("Text_Num").GetComponent<Text>().text);

                panel.OnShowRankBtnClick();
                GameObject ranking = GameObject.Find("EventAllianceRankView");
                Assert.False(screen.activeSelf);
                Assert.True(Session.Until(() => ranking.transform.Find("List").childCount == 3), "full ranking");
                Assert.Equal("Dorn", ranking.transform.Find("List/Render_2/Text_Name").GetComponent<Text>().text);
                ranking.GetComponent<EventAllianceRankView>().OnCloseBtnClick();
                Assert.True(Session.Until(() => screen.activeSelf), "back to the event screen");
            }
            finally
            {
                notice.ext_info1.rsp_notice_event_points.event_info[0].point = 650;
                Session.Server.Push(notice);
                Session.Until(() => events.GetEventPointByID(eventId, 1, false) == 650, 5);
                UnityEngine.Object.Destroy(screen);
                UnityEngine.Object.Destroy(row);
            }
        }

        // K7: after a premium level-up (level 3 from the server's premium info) the alert shows that level's perks.
        [Fact]
        public void PremiumLevelUpAlertShowsPerksOfNewLevel()
        {
            DBVipInfo server = Session.Server.State.User.vip_info;
            DBVipInfo saved = new DBVipInfo { vip_level = server.vip_level, points = server.points, begin_time = server.begin_time, total_time = server.total_time };
            VIPService vip = TInstanceWithEventDispatcher<VIPService>.GetInstance;
            bool got = false;
            Action<TEvent> onInfo = e => got = true;
            vip.AddEventListener(VIPService.RSP_VIP_INFO_SUCCESS, onInfo);
            GameObject root = new GameObject("StrongHoldAlertView");
            GameObject row = new GameObject("Row");
            row.SetActive(false);
            try
            {
                server.vip_level = 3;
                server.points = 2100;
                server.begin_time = Session.Server.State.Now;
                server.total_time = 86400;
                vip.reqVipInfo();
                Assert.True(Session.Until(() => got), "premium info");
                Assert.Equal(3, vip.getEnableVIPLevel());

                root.AddComponent<PreView>();
                foreach (string path in new[] { "Panel/Text", "Panel/mask/list/Text", "Panel/mask/list/Panel_2/title/Text", "Panel/mask/list/Panel_2/Text",
                    "Panel/mask/list/Panel_3/title/Text", "Panel/mask/list/Panel_3/Text", "Panel/mask/list/Panel_1/Text" })
                {
                    Child<Text>(root, path);
                }
                SimpleVList perks = Child<SimpleVList>(root, "Panel/mask/list/vipPanel");
                perks.renderPrefab = row;
                StrongHoldAlertView alert = root.AddComponent<StrongHoldAlertView>();
                alert.initView(VIPProxy.instance.getVIPVOByLevel(Client.vip_info.vip_level), null);

                Assert.True(Session.Until(() => perks.dataProvider != null), "perks shown");
                Assert.Equal(new object[] { "Free speed-up 15 min", "Resource production +10%", "Premium missions", "Premium mission rewards" }, perks.dataProvider);
                Assert.False(root.transform.Find("Panel/mask/list/Panel_1").gameObject.activeSelf);
                Assert.False(root.transform.Find("Panel/mask/list/Text").gameObject.activeSelf);
                Assert.Equal(LM.getText("com@VIPLevelUp", "3"), root.transform.Find("Panel/Text").GetComponent<Text>().text);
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
                UnityEngine.Object.Destroy(row);
            }
        }
    }
}
