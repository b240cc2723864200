using System;
using System.Collections.Generic;
using System.Linq;
using data;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>Issue 8 (area F): gifts, member service, message board, alliance browse, and the rules under them.</summary>
    public class AllianceTests
    {
        const int Me = GameServer.PlayerState.PlayerUin;
        const int Own = GameServer.PlayerState.AllianceId;

        static CmdRspLogin Login
        {
            get { return LoginService.Instance.loginInfo; }
        }

        static GameServer.PlayerState State
        {
            get { return Session.Server.State; }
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

        /// <summary>A list whose rows are blank copies of an inactive template under root.</summary>
        static SimpleVList List(GameObject root, string path)
        {
            SimpleVList list = Child<SimpleVList>(root, path);
            list.renderPrefab = Child<Transform>(root, "RowTemplate").gameObject;
            list.renderPrefab.SetActive(false);
            return list;
        }

        /// <summary>Runs send, then frames until the service raises one of names; the event, or null after the time-out.</summary>
        static TEvent Await<T>(TInstanceWithEventDispatcher<T> service, Action send, params string[] names) where T : class, new()
        {
            TEvent got = null;
            Action<TEvent> on = e => got = got ?? e;
            foreach (string name in names) service.AddEventListener(name, on);
            try
            {
                send();
                Session.Until(() => got != null);
                return got;
            }
            finally
            {
                foreach (string name in names) service.RemoveEventListener(name, on);
            }
        }

        // F4: the gift screen over the gift service. At login gift 1 is unopened, 2 opened, 3 expired.
        [Fact]
        public void GiftsCountedOpenedNoticedCleanedAndLevelShown()
        {
            Session.Start();
            AllianceGiftService gifts = AllianceGiftService.GetInstance;
            Assert.Equal(new[] { 3, 1 }, new[] { gifts.nGiftNum, gifts.nUnOpenGiftNum });

            GameObject root = new GameObject("AllianceGiftView");
            root.AddComponent<PreView>();
            Child<Transform>(root, "Panel/Panel_Load");
            Text value = Child<Text>(root, "Panel_Info/Slider/Text_Value");
            Child<Text>(root, "Panel_Info/Slider/Text_Level");
            Slider slider = Child<Slider>(root, "Panel_Info/Slider");
            Child<ScrollRect>(root, "Panel/Mask");
            SimpleVList list = List(root, "Panel/Mask/List");
            Child<Button>(root, "Panel/Button_CleanALL");
            AllianceGiftView view = root.AddComponent<AllianceGiftView>();
            ulong score = Login.union_data.gift_score;
            try
            {
                // The screen asks for the history: gift 2 becomes the opened record with its awards.
                Assert.NotNull(Await(gifts, () => view.InitView(null), AllianceGiftService.ON_GET_USER_GIFT_SUCCESS));
                Dictionary<int, object> byId = gifts.pALLGiftList.ToDictionary(g => g is DBUnionGift ? ((DBUnionGift)g).inst_id : ((DBUnionUserGift)g).inst);
                Assert.IsType<DBUnionGift>(byId[1]);
                Assert.Equal(2, ((DBUnionUserGift)byId[2]).award_list.Count);
                Assert.IsType<DBUnionGift>(byId[3]);
                Assert.Equal(3, list.dataProvider.Count);
                // Score 1200: level 4 (total 1500), 500 over level 3's 700, of the level's 800.
                Assert.Equal(4, gifts.nGiftLevel);
                Assert.True(Session.Until(() => value.text == "500/800"), value.text);
                Assert.Equal(new[] { 500f, 800f }, new[] { slider.value, slider.maxValue });

                // Opening gift 1 brings its item and the server's resources.
                ulong stone = Login.home_user_data.base_info.source1;
                int items = PackService.GetInstance.GetItemNum(101);
                TEvent opened = Await(gifts, () =>
                {
                    gifts.OpenGift(1);
                    Assert.True(gifts.IsRequestGift(1));
                }, AllianceGiftService.ON_OPEN_GIFT_SUCCESS, AllianceGiftService.ON_OPEN_GIFT_FAIL);
                Assert.Equal(AllianceGiftService.ON_OPEN_GIFT_SUCCESS, opened.name);
                Assert.Equal(new object[] { false, 0 }, new object[] { gifts.IsRequestGift(1), gifts.nUnOpenGiftNum });
                Assert.Equal(stone + 1000, Login.home_user_data.base_info.source1);
                Assert.Equal(items + 1, PackService.GetInstance.GetItemNum(101));
                Assert.Contains(1, Login.home_user_data.union_user_info.union_gift);

                // A new gift arrives as a notice.
                DBUnionGift fresh = new DBUnionGift { inst_id = 90, type = 2, create_time = (uint)State.Now };
                State.Union.union_gift_list.Add(fresh);
                CsInfo notice = new CsInfo { cmd = CmdID.RspNoticeAddUnionGift, ext_info = new CsExtInfo() };
                notice.ext_info.rsp_notice_add_union_gift = new CmdRspNoticeAddUnionGift { union_gift = fresh };
                Assert.NotNull(Await(gifts, () => Session.Server.Push(notice), AllianceGiftService.ON_RECEIVE_ALLIANCE_GIFT));
                Assert.Equal(new[] { 4, 1 }, new[] { gifts.nGiftNum, gifts.nUnOpenGiftNum });

                // Clean all: the opened 1 and 2 and the expired 3 go; the fresh one stays unopened.
                Assert.NotNull(Await(gifts, view.OnCleanALLBtnClick, AllianceGiftService.ON_CLEAN_GIFT_SUCCESS));
                Assert.Equal(new[] { 90 }, gifts.pALLGiftList.Select(g => ((DBUnionGift)g).inst_id));
                Assert.Equal(new[] { 1, 1 }, new[] { gifts.nGiftNum, gifts.nUnOpenGiftNum });

                // A score of 0 is level 1 with 0 of its 100 points.
                Login.union_data.gift_score = 0;
                gifts.ReqGiftInfo();
                Assert.True(Session.Until(() => value.text == "0/100"), value.text);
                Assert.Equal(new[] { 0f, 100f }, new[] { slider.value, slider.maxValue });
            }
            finally
            {
                Login.union_data.gift_score = score;
                UnityEngine.Object.Destroy(root);
                Engine.Frame();
            }
        }

        // The counts rebuilt when the player enters an alliance: a gift counts from the clear time on, and is
        // unopened while not opened and under a day old.
        [Theory]
        [InlineData(86398, false, false, 1, 1)]
        [InlineData(86400, false, false, 1, 0)]
        [InlineData(3600, true, false, 1, 0)]
        [InlineData(3600, false, true, 0, 0)]
        public void GiftCountsByAgeOpenedAndClearTime(int age, bool opened, bool beforeClear, int total, int unopened)
        {
            Session.Start();
            DBUnionData union = Login.union_data;
            DBUnionUserData user = Login.home_user_data.union_user_info;
            DBUnionData entered = ProtoBuf.Serializer.DeepClone(union);
            DBUnionUserData enteredUser = ProtoBuf.Serializer.DeepClone(user);
            int created = LoginService.Instance.serverTime - age;
            entered.union_gift_list.Clear();
            entered.union_gift_list.Add(new DBUnionGift { inst_id = 77, type = 1, create_time = (uint)created });
            if (opened)
            {
                enteredUser.union_gift.Add(77);
            }
            enteredUser.gift_clear_time = beforeClear ? created + 1 : 0;
            try
            {
                EnterAlliance(entered, enteredUser);
                Assert.Equal(new[] { total, unopened }, new[] { AllianceGiftService.GetInstance.nGiftNum, AllianceGiftService.GetInstance.nUnOpenGiftNum });
            }
            finally
            {
                EnterAlliance(union, user);
            }
        }

        /// <summary>The server's create-alliance reply with this alliance: the client enters it and recounts the gifts.</summary>
        static void EnterAlliance(DBUnionData union, DBUnionUserData user)
        {
            DBUnionData before = Login.union_data;
            CsInfo reply = new CsInfo { cmd = CmdID.RspCreateUnion, rsp_create_union = new CmdRspCreateUnion { union_data = union, union_user_info = user } };
            Session.Server.Push(reply);
            Assert.True(Session.Until(() => Login.union_data != before), "entered");
        }

        // F10: member lookups, a gift (cash), a rank change and back, an expel (of a member added for it), resource help.
        [Fact]
        public void MemberServiceLooksUpSendsGiftChangesRankExpelsAndHelps()
        {
            Session.Start();
            AllianceMemberService members = AllianceMemberService.GetInstance;
            Assert.Equal(Me, members.GetMyAllianceUser().user_id);
            Assert.Equal(4, members.GetAllianceUserDataByID(10002).user_level);
            Assert.Null(members.GetAllianceUserDataByID(99999));
            Assert.Equal(new[] { 10002, 10004 }, members.GetAllianceUserDataListByIDs(new List<int> { 10004, 10002, 99999 }).Select(u => u.user_id));
            Assert.Equal(new[] { "10001", "10002", "10003", "", "10004" },
                members.GetAllianceUserDataListWithLevel().Select(g => string.Join(",", g.Select(u => u.user_id))));

            // Goods 1 costs 100 cash.
            int cash = Login.home_user_data.base_info.cash;
            try
            {
                TEvent sent = Await(members, () => members.SendGift(10004, 1), AllianceMemberService.ON_SEND_GIFT_SUCCESS, AllianceMemberService.ON_SEND_GIFT_FAIL);
                Assert.Equal(AllianceMemberService.ON_SEND_GIFT_SUCCESS, sent.name);
                Assert.Equal(cash - 100, Login.home_user_data.base_info.cash);
            }
            finally
            {
                State.User.base_info.cash += cash - Login.home_user_data.base_info.cash;
                LoginService.Instance.updateCash(cash);
            }

            members.ChengeAuthority(10004, 2);
            Assert.True(Session.Until(() => members.GetAllianceUserDataByID(10004).user_level == 2), "rank 2");
            members.ChengeAuthority(members.GetAllianceUserDataByID(10004), 1);
            Assert.True(Session.Until(() => members.GetAllianceUserDataByID(10004).user_level == 1), "rank 1 again");

            State.AddMember(10030, "Vorn", "Ilk", 1, 1000);
            CsInfo joined = new CsInfo { cmd = CmdID.RspUnionMemberChange };
            joined.rsp_union_member_change = new CmdRspUnionMemberChange { type = 1, union_user = State.Union.user_list.Last() };
            Session.Server.Push(joined);
            Assert.True(Session.Until(() => members.GetAllianceUserDataByID(10030) != null), "member joined");
            members.BanishMember(10030, "inactive");
            Assert.True(Session.Until(() => members.GetAllianceUserDataByID(10030) == null), "member expelled");

            ulong stone = Login.home_user_data.base_info.source1;
            try
            {
                TEvent helped = Await(members, () => members.ResourceHelp(10002, 500, 0, 0, 0, 0), AllianceMemberService.ON_RESOURCE_HELP_SUCCESS, AllianceMemberService.ON_RESOURCE_HELP_FAIL);
                Assert.Equal(AllianceMemberService.ON_RESOURCE_HELP_SUCCESS, helped.name);
                Assert.Equal(stone - 500, Login.home_user_data.base_info.source1);
            }
            finally
            {
                State.User.base_info.source1 += stone - Login.home_user_data.base_info.source1;
                Login.home_user_data.base_info.source1 = stone;
            }
        }

        // The member popup's gates: rank change from rank 3, expel from rank 4, both only on a lower rank.
        [Theory]
        [InlineData(5, 4, true, true)]
        [InlineData(4, 4, false, false)]
        [InlineData(3, 2, true, false)]
        [InlineData(2, 1, false, false)]
        public void RankGatesForRankChangeAndExpel(int myRank, int targetRank, bool canChange, bool canExpel)
        {
            Session.Start();
            DBUnionUser me = AllianceMemberService.GetInstance.GetMyAllianceUser();
            int rank = me.user_level;
            GameObject root = new GameObject("AllianceMemberSelectView");
            Button expel = Child<Button>(root, "Panel/Button_Banish");
            Button change = Child<Button>(root, "Panel/Button_Level");
            Child<Image>(root, "Panel/Image_Icon");
            Child<Text>(root, "Panel/Text_Name");
            try
            {
                me.user_level = myRank;
                root.AddComponent<AllianceMemberSelectView>().InitView(new DBUnionUser { user_id = 10003, user_level = targetRank }, null);
                Engine.Frame();
                Assert.Equal(canChange, change.interactable);
                Assert.Equal(canExpel, expel.interactable);
            }
            finally
            {
                me.user_level = rank;
                UnityEngine.Object.Destroy(root);
                Engine.Frame();
            }
        }

        // F11's split: the chosen amounts fit the market's capacity plus its rate (10,000 + 30% here); a slider that
        // would pass it takes the excess evenly from the others; the load shows without the rate.
        [Fact]
        public void ResourceHelpCapacitySplit()
        {
            Session.Start();
            GameObject root = new GameObject("AllianceResourceHelpSelectView");
            root.AddComponent<PreView>();
            Button help = Child<Button>(root, "Panel/Panel/Button");
            Text load = Child<Text>(root, "Panel/Panel/Text_LoadValue");
            Text tax = Child<Text>(root, "Panel/Panel/Text_LoadValueWithRate");
            Text rate = Child<Text>(root, "Panel/Panel/Text_RateValue");
            Child<ResourcePanel>(root, "Panel/Panel_Res");
            Slider[] sliders = new Slider[5];
            for (int i = 0; i < 5; i++)
            {
                Child<InputField>(root, "Panel/Panel_ResSelect" + (i + 1) + "/InputField");
                sliders[i] = Child<Slider>(root, "Panel/Panel_ResSelect" + (i + 1) + "/Slider");
            }
            AllianceResourceHelpSelectView view = root.AddComponent<AllianceResourceHelpSelectView>();
            for (int i = 0; i < 5; i++)
            {
                int id = i;
                sliders[i].onValueChanged.AddListener(v => view.OnResourceSliderChange(id));
            }
            BuildingBaseInfo market = new BuildingBaseInfo { inst = 900, pos = 40, type = 11, level = 1 };
            Login.home_user_data.building_info.building_list.Add(market);
            try
            {
                view.InitView(AllianceMemberService.GetInstance.GetAllianceUserDataByID(10002));
                Engine.Frame();
                Assert.Equal(13000f, sliders[0].maxValue);
                Assert.False(help.interactable);
                sliders[0].value = 6000;
                sliders[1].value = 7000;
                Assert.Equal(new[] { 6000f, 7000f }, new[] { sliders[0].value, sliders[1].value });
                sliders[2].value = 3000;
                Assert.Equal(new[] { 4500f, 5500f, 3000f, 0f, 0f }, sliders.Select(s => s.value));
                Assert.Equal(10000.ToString("N0") + "/" + 10000.ToString("N0"), load.text);
                Assert.Equal("-" + 3000.ToString("N0"), tax.text);
                Assert.Equal("30%", rate.text);
                Assert.True(help.interactable);
            }
            finally
            {
                Login.home_user_data.building_info.building_list.Remove(market);
                UnityEngine.Object.Destroy(root);
                Engine.Frame();
            }
        }

        // F12: the player's board read (nothing unread after), a member's post counted as unread by the alliance-info
        // notice, another alliance's board, a post to it.
        [Fact]
        public void BoardReadPostedAndUnreadCounted()
        {
            Session.Start();
            AllianceReviewService board = AllianceReviewService.GetInstance;
            Func<int, List<UnionSpeakInfo>> read = id => (List<UnionSpeakInfo>)Await(board, () => board.ReqGetAllianceReview(id), AllianceReviewService.ON_GET_ALLIANCE_REVIEW_SUCCESS).data;
            Assert.Equal(new[] { "Help requests are open.", "Gather at the north gate." }, read(Own).Select(s => s.desc));
            Assert.Equal(new[] { 2, 0 }, new[] { board.GetALLReviewNum(), board.GetUneadReviewNum() });

            DBUnionData changed = ProtoBuf.Serializer.DeepClone(Login.union_data);
            changed.speak_num++;
            CsInfo notice = new CsInfo { cmd = CmdID.RspNoticeUnionInfoChange, ext_info = new CsExtInfo() };
            notice.ext_info.rsp_notice_union_info_change = new CmdRspNoticeUnionInfoChange { union_data = changed };
            Session.Server.Push(notice);
            Assert.True(Session.Until(() => board.GetUneadReviewNum() == 1), "one unread");

            Assert.Equal(new[] { "Recruiting." }, read(601).Select(s => s.desc));
            Assert.Equal(1, board.GetUneadReviewNum());
            TEvent sent = Await(board, () => board.ReqSendAllianceReview(601, "Allies?"), AllianceReviewService.ON_SEND_ALLIANCE_MESSAGE_SUCCESS);
            UnionSpeakInfo speak = (UnionSpeakInfo)sent.data;
            Assert.Equal(new object[] { "Allies?", Me, Own }, new object[] { speak.desc, speak.user_id, speak.union_id });
            Assert.Equal(new[] { "Allies?", "Recruiting." }, read(601).Select(s => s.desc));
            read(Own);
            Assert.Equal(0, board.GetUneadReviewNum());
        }

        /// <summary>The join page with the children it looks up, on a canvas of its own.</summary>
        static AllianceJoinView JoinView()
        {
            GameObject root = new GameObject("AllianceJoinView");
            root.AddComponent<Canvas>();
            Child<ChangePageView>(root, "ChangePageView");
            Child<Button>(root, "mask/Panel/noUnion/Button");
            Child<Transform>(root, "mask/Panel/noUnion/TextHint");
            Child<Transform>(root, "search/hint");
            Child<InputField>(root, "search/InputField");
            List(root, "mask/Panel/list");
            return root.AddComponent<AllianceJoinView>();
        }

        static string Shown(AllianceJoinView view)
        {
            List<object> rows = view.GetComponentInChildren<SimpleVList>().dataProvider;
            return rows == null ? "" : string.Join(",", rows.Select(a => ((UnionSimpleInfo)a).union_id));
        }

        // F6: the browse lists every alliance of the player's server ten a page; a search lists the matches;
        // full alliances and other servers' are left out. The page opened again lists again.
        [Fact]
        public void BrowseAndSearchListAlliancesPageByPage()
        {
            Session.Start();
            AllianceJoinView view = JoinView();
            GameObject root = view.gameObject;
            Text page = Child<Text>(root, "ChangePageView/pageTxt");
            const string firstPage = "501,601,602,603,604,605,606,607,608,609";
            try
            {
                Assert.True(Session.Until(() => Shown(view) == firstPage), Shown(view));
                Assert.Equal("1/2", page.text);
                Assert.False(root.transform.Find("mask/Panel/noUnion").gameObject.activeSelf || root.transform.Find("search/hint").gameObject.activeSelf);
                Child<Button>(root, "ChangePageView/nextBtn").onClick.Invoke();
                Assert.True(Session.Until(() => Shown(view) == "610,611,612"), Shown(view));
                Assert.Equal("2/2", page.text);

                Child<InputField>(root, "search/InputField").text = "a";
                view.onInput();
                Assert.True(Session.Until(() => Shown(view) == "605,606,611"), Shown(view));
                Assert.Equal("1/1", page.text);
            }
            finally
            {
                UnityEngine.Object.Destroy(root);
                Engine.Frame();
            }
            view = JoinView();
            try
            {
                Assert.True(Session.Until(() => Shown(view) == firstPage), Shown(view));
            }
            finally
            {
                UnityEngine.Object.Destroy(view.gameObject);
                Engine.Frame();
            }
        }
    }
}
