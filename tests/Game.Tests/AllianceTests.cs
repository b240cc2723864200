/*
 * Drives the alliance screens end to end. Each test starts the session and opens a screen through
 * its create method, or builds the join page by hand. It then presses buttons by invoking their
 * click events and waits with Session.Until until the client's login data and the fake server's
 * State agree. The helpers find or make child objects by path, read Text labels, wait for service
 * events and destroy leftover screens and alerts. Tests that change shared data put back what they
 * changed, on the server and the client alike, in a finally block before closing their screens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using data;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>The alliance screens opened from their prefabs, the services under them, alliance browse.</summary>
    public class AllianceTests
    {
        /// <summary>
        /// The player's uin and alliance id as the fake server holds them; the board test checks a
        /// sent post against them.
        /// </summary>
        const int Me = GameServer.PlayerState.PlayerUin;
        const int Own = GameServer.PlayerState.AllianceId;

        /// <summary>
        /// The client's login reply, which the services update in place; tests read and restore the
        /// client's copy of the alliance and the player through it.
        /// </summary>
        static CmdRspLogin Login
        {
            get { return LoginService.Instance.loginInfo; }
        }

        /// <summary>
        /// The fake server's data, the other side of most checks: an assert usually compares a
        /// value here with the same value in Login.
        /// </summary>
        static GameServer.PlayerState State
        {
            get { return Session.Server.State; }
        }

        /// <summary>
        /// Walks path one segment at a time, making any missing segment a new GameObject under the
        /// current one with its local values kept. It then returns the T on the last object, adding
        /// one if none is there. A second call for the same path makes nothing new, so the join
        /// page uses it both to build children and to reach ones it already has.
        /// </summary>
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
            // RowTemplate is made under root if missing and then deactivated, so the template
            // itself stays hidden while the list copies it.
            list.renderPrefab = Child<Transform>(root, "RowTemplate").gameObject;
            list.renderPrefab.SetActive(false);
            return list;
        }

        /// <summary>Runs send, then frames until the service raises one of names; the event, or null after the time-out.</summary>
        static TEvent Await<T>(TInstanceWithEventDispatcher<T> service, Action send, params string[] names) where T : class, new()
        {
            TEvent got = null;
            // Only the first event raised is kept, so when given a success and a fail name the
            // caller learns which came first.
            Action<TEvent> on = e => got = got ?? e;
            foreach (string name in names) service.AddEventListener(name, on);
            try
            {
                send();
                // Until's result is not checked here: on time-out got stays null and the caller's
                // assert reports it.
                Session.Until(() => got != null);
                return got;
            }
            finally
            {
                // The listeners are removed even when send throws, so a failed test leaves none
                // behind on the shared service.
                foreach (string name in names) service.RemoveEventListener(name, on);
            }
        }

        static void Press(Component root, string path)
        {
            // Runs the button's click listeners directly; interactable is not consulted, so a
            // disabled button still acts when pressed this way.
            root.transform.Find(path).GetComponent<Button>().onClick.Invoke();
        }

        static string Txt(Component root, string path)
        {
            return root.transform.Find(path).GetComponent<Text>().text;
        }

        /// <summary>The open screen made from the prefab of that name.</summary>
        static GameObject Screen(string name)
        {
            // Instantiate names a copy after its prefab with "(Clone)" appended, so this finds an
            // open screen made from that prefab.
            return GameObject.Find(name + "(Clone)");
        }

        /// <summary>The shown row of type T under screen whose Text_Name shows name, or null.</summary>
        static T Row<T>(Component screen, string name) where T : Component
        {
            // Each candidate needs a Text_Name child with a Text; the first whose label equals
            // name is returned.
            return screen.GetComponentsInChildren<T>().FirstOrDefault(r => Txt(r, "Text_Name") == name);
        }

        /// <summary>Destroys the screens left open (components or objects) and the alerts.</summary>
        static void Close(params UnityEngine.Object[] screens)
        {
            foreach (UnityEngine.Object o in screens)
            {
                // A component stands for its screen, so its whole GameObject goes. The truth test
                // passes over nulls and objects already destroyed, as Unity's bool conversion is
                // false for both.
                if (o) UnityEngine.Object.Destroy(o is Component ? ((Component)o).gameObject : o);
            }
            // Destroy takes effect at a frame, so each pass runs Engine.Frame. The loop repeats
            // while an object named Alert is still found, so alerts stacked on each other are
            // cleared one per pass.
            do
            {
                UnityEngine.Object.Destroy(GameObject.Find("Alert"));
                Engine.Frame();
            }
            while (GameObject.Find("Alert") != null);
        }

        static CsInfo MemberChange(int type, DBUnionUser user)
        {
            // A member-change notice as the server pushes it. The tests use type 1 with a member's
            // current record both to announce a new member and to restore ranks.
            return new CsInfo { cmd = CmdID.RspUnionMemberChange, rsp_union_member_change = new CmdRspUnionMemberChange { type = type, union_user = user } };
        }

        // The auto-join switch sends the opposite flag and keeps the confirmed one; the description editor counts
        // the characters left and sends the text, closing on the alliance's new data.
        [Fact]
        public void AutoJoinSwitchedAndDescriptionChanged()
        {
            // The description is read first so it can be written back on both sides at the end.
            Session.Start();
            string desc = Login.union_data.desc;
            ALChangeAutoJoinView join = ALChangeAutoJoinView.create();
            ALChangeDetailsView details = null;
            try
            {
                // The first press flips open_flag from 1 to 0 and the second flips it back. Each
                // flip is checked on the client after the server confirms, then on the server.
                Press(join, "Panel/content/Button");
                Assert.True(Session.Until(() => Login.union_data.open_flag == 0), "closed to auto-join");
                Assert.Equal(0, State.Union.open_flag);
                Press(join, "Panel/content/Button");
                Assert.True(Session.Until(() => Login.union_data.open_flag == 1), "open again");
                Assert.Equal(1, State.Union.open_flag);
                Press(join, "ViewTopUI/Button_Back");
                // Unity's == on a destroyed component gives true, so this waits for the screen to
                // destroy itself on Back.
                Assert.True(Session.Until(() => join == null), "closed");

                details = ALChangeDetailsView.create();
                InputField input = details.transform.Find("panel/Panel_2/InputField").GetComponent<InputField>();
                // The editor is filled from the alliance's description once loaded, hence the wait
                // before typing.
                Assert.True(Session.Until(() => input.text == desc), "the description shown");
                input.text = "Veterans only.";
                // The counter shows the characters left: "Veterans only." is 14 long, and 500 − 14
                // = 486.
                Assert.Equal("486 / 500", Txt(details, "panel/Panel_2/Text"));
                Press(details, "panel/Panel/OKBtn");
                Assert.True(Session.Until(() => details == null), "closed on the change");
                Assert.Equal(new[] { "Veterans only.", "Veterans only." }, new[] { State.Union.desc, Login.union_data.desc });
            }
            finally
            {
                // Set directly on server and client rather than through a request.
                State.Union.desc = Login.union_data.desc = desc;
                Close(join, details);
            }
        }

        // The logo screen opens the picker over itself, the picker the confirmation of the chosen logo; OK pays 100
        // cash and goes back to the picker, the picker's back to the logo screen.
        [Fact]
        public void LogoChangedThroughPickerAndConfirmation()
        {
            Session.Start();
            // The cash is read here for the 100 spent on the change and for the restore.
            int pic = Login.union_data.union_pic, cash = Login.home_user_data.base_info.cash;
            ALChangeImg1stView first = ALChangeImg1stView.create();
            GameObject picker = null, confirm = null;
            try
            {
                Press(first, "panel/Button_Scan");
                picker = Screen("ALChangeImg2ndView");
                // The picker opens over the logo screen, which is deactivated rather than
                // destroyed and shows again when the picker goes back.
                Assert.False(first.gameObject.activeSelf);
                Transform logos = picker.transform.Find("mask/list");
                // Logo rows are filled after the screen opens; the wait also checks that row index
                // 6 shows id 7, the logo chosen below.
                Assert.True(Session.Until(() => logos.childCount == 12 && Txt(logos.GetChild(6), "idTxt") == "7"), "twelve logos");
                Transform seventh = logos.GetChild(6);
                // Clicking a logo row marks it through its selectedImg child before anything is
                // sent.
                seventh.GetComponent<Button>().onClick.Invoke();
                Assert.True(seventh.Find("selectedImg").gameObject.activeSelf);
                Press(picker.transform, "Button_ON");
                confirm = Screen("ALChangeImg3rdView");
                Assert.False(picker.activeSelf);
                Press(confirm.transform, "OKBtn");
                // OK destroys the confirmation and reactivates the picker. The new logo id is then
                // checked on both sides, and the 100 cash, which may arrive later, gets its own
                // wait.
                Assert.True(Session.Until(() => confirm == null && picker.activeSelf), "back on the picker");
                Assert.Equal(new[] { 7, 7 }, new[] { State.Union.union_pic, Login.union_data.union_pic });
                Assert.True(Session.Until(() => Login.home_user_data.base_info.cash == cash - 100), "paid");
                Press(picker.transform, "ViewTopUI/Button_Back");
                Assert.True(Session.Until(() => picker == null && first.gameObject.activeSelf), "back on the logo screen");
            }
            finally
            {
                State.Union.union_pic = Login.union_data.union_pic = pic;
                State.User.base_info.cash = cash;
                LoginService.Instance.updateCash(cash);
                Close(first, picker, confirm);
            }
        }

        // The hand-over takes the member's name typed as shown; a wrong one sends nothing, the right one makes the
        // member leader (the player steps down to rank 4) and closes.
        [Fact]
        public void LeadershipHandedOverOnTheTypedName()
        {
            Session.Start();
            AllianceMemberService members = AllianceMemberService.GetInstance;
            int boss = Login.union_data.union_boss;
            ALChangeLeaderAlertView alert = ALChangeLeaderAlertView.create();
            // The alert's member data are strings: the first is shown as the name, and the third
            // is the id that becomes union_boss below.
            alert.data = new[] { "Mira", "2", "10002", "41000" };
            InputField name = alert.transform.Find("alert/content/Panel_3/InputField").GetComponent<InputField>();
            try
            {
                Assert.True(Session.Until(() => Txt(alert, "alert/content/Panel_1/ALCLAVNameTxt") == "Mira"), "name shown");
                // The typed name is compared case-sensitively: "mira" is refused and an Alert is
                // shown.
                name.text = "mira";
                Press(alert, "alert/content/OKBtn");
                Assert.True(Alert.hasInstance, "wrong name");
                name.text = "Mira";
                Press(alert, "alert/content/OKBtn");
                Assert.True(Session.Until(() => alert == null && Login.union_data.union_boss == 10002), "handed over");
                // The ranks arrive apart from the boss change, so they get their own wait: Mira
                // goes to 5 and the player to 4.
                Assert.True(Session.Until(() => members.GetAllianceUserDataByID(10002).user_level == 5 && members.GetMyAllianceUser().user_level == 4), "ranks");
                Assert.Equal(10002, State.Union.union_boss);
            }
            finally
            {
                State.Union.union_boss = Login.union_data.union_boss = boss;
                // The ranks are restored on the server, and each of the two records is then pushed
                // as a type-1 member change so the client's roster takes them too.
                foreach (DBUnionUser u in State.Union.user_list.FindAll(u => u.user_id == Me || u.user_id == 10002))
                {
                    u.user_level = u.user_id == Me ? 5 : 4;
                    Session.Server.Push(MemberChange(1, u));
                }
                Assert.True(Session.Until(() => members.GetMyAllianceUser().user_level == 5 && members.GetAllianceUserDataByID(10002).user_level == 4), "ranks back");
                Close(alert);
            }
        }

        // The help screen lists the members' requests the player can still help (who asks, for what, helpers/max);
        // help all helps each (10 points a help), leaves only the player's own open requests listed and turns the button off.
        [Fact]
        public void HelpAllHelpsEveryOpenRequest()
        {
            Session.Start();
            // Deep copies, because helping adds the player to each request's uin_list in place;
            // the finally block refills both lists from these copies.
            List<UnionHelpInfo> serverHelp = State.Union.help_list.ConvertAll(h => ProtoBuf.Serializer.DeepClone(h));
            List<UnionHelpInfo> clientHelp = Login.union_data.help_list.ConvertAll(h => ProtoBuf.Serializer.DeepClone(h));
            int score = Login.home_user_data.union_user_info.help_union_score;
            AllianceHelpView view = AllianceHelpView.create();
            Button all = view.transform.Find("bottom/helpAllBtn").GetComponent<Button>();
            try
            {
                // At first only Mira's request is listed and help-all is on; the row's texts fill
                // in later, hence the second wait.
                Assert.True(Session.Until(() => view.transform.Find("mask/list").childCount == 1 && all.interactable), "Mira's request");
                AllianceHelpRender row = view.GetComponentInChildren<AllianceHelpRender>();
                Assert.True(Session.Until(() => Txt(row, "Text_Num") != string.Empty), "request drawn");
                // "1/5" means one helper so far out of five allowed.
                Assert.Equal(new[] { "Mira", "Building", "1/5" }, new[] { Txt(row, "Text_Name"), Txt(row, "Text_Type"), Txt(row, "Text_Num") });
                all.onClick.Invoke();
                Assert.True(Session.Until(() => Login.home_user_data.union_user_info.help_union_score == score + 10), "helped");
                // The server's record of Mira's request (uin 10002) now lists the player among its
                // helpers.
                Assert.Contains(Me, State.Union.help_list.Find(h => h.uin == 10002).uin_list);
                Assert.True(Session.Until(() => view.transform.Find("mask/list").childCount == 0), "nothing left to help");
                Assert.False(all.interactable);
            }
            finally
            {
                State.Union.help_list.Clear();
                State.Union.help_list.AddRange(serverHelp);
                Login.union_data.help_list.Clear();
                Login.union_data.help_list.AddRange(clientHelp);
                State.User.union_user_info.help_union_score = Login.home_user_data.union_user_info.help_union_score = score;
                Close(view);
            }
        }

        /// <summary>The roster as shown: each rank group's member names (comma-separated), groups split by '|'.</summary>
        static string Roster(AllianceMemberView roster)
        {
            // Groups are read in the order found under the roster. A group row with no member rows
            // still gives an empty entry, which is why the expel check ends in '|'.
            return string.Join("|", roster.GetComponentsInChildren<AllianceMemberViewRender>().Select(g =>
                string.Join(",", g.GetComponentsInChildren<AllianceMemberViewSubRender>().Select(r => Txt(r, "Text_Name")))));
        }

        // The roster groups the members by rank, 5 to 1, empty ranks left out; a rank change sent from a member's
        // actions moves the member into the group that was empty (its row made again); an expel with a reason
        // removes the member's row.
        [Fact]
        public void RosterRankChangedAndMemberExpelled()
        {
            Session.Start();
            AllianceMemberService members = AllianceMemberService.GetInstance;
            // Wren is added on the server at rank 1 and then announced. The wait covers both the
            // member record and the name info before the roster opens.
            State.AddMember(10033, "Wren", "Oda", 1, 500);
            Session.Server.Push(MemberChange(1, State.Union.user_list.Last()));
            Assert.True(Session.Until(() => members.GetAllianceUserDataByID(10033) != null
                && AllianceCreateAndJoinService.instance.getUserSimpleInfoByID(10033) != null), "Wren joined");
            AllianceMemberView roster = AllianceMemberView.Create();
            roster.InitView(null);
            try
            {
                // Ranks 5 to 1: Commander, Mira, Dorn, then Sela and Wren together at rank 1; rank
                // 2 is empty and has no group.
                Assert.True(Session.Until(() => Roster(roster) == "Commander|Mira|Dorn|Sela,Wren"), Roster(roster));
                Press(Row<AllianceMemberViewSubRender>(roster, "Sela"), "Button");
                Press(Screen("AllianceMemberSelectView").transform, "Panel/Button_Level");
                // LevelBtn_2 sets rank 2, moving Sela (10004) out of rank 1 into the group that
                // was missing.
                Press(GameObject.Find("AllianceAuthorityChangeView").transform, "LevelBtn_2");
                Assert.True(Session.Until(() => Roster(roster) == "Commander|Mira|Dorn|Sela|Wren"), Roster(roster));
                Assert.Equal(2, State.Union.user_list.Find(u => u.user_id == 10004).user_level);

                Press(Row<AllianceMemberViewSubRender>(roster, "Wren"), "Button");
                Press(Screen("AllianceMemberSelectView").transform, "Panel/Button_Banish");
                GameObject banish = GameObject.Find("AllianceBanishView");
                banish.transform.Find("InputField").GetComponent<InputField>().text = "inactive";
                Press(banish.transform, "OKBtn");
                // The rank-1 group keeps its row after losing Wren, hence the trailing '|'.
                Assert.True(Session.Until(() => Roster(roster) == "Commander|Mira|Dorn|Sela|"), Roster(roster));
                Assert.DoesNotContain(State.Union.user_list, u => u.user_id == 10033);
            }
            finally
            {
                // Wren is removed from both lists by hand. Sela's rank goes back through the
                // member service, and the wait confirms the client holds rank 1 again.
                State.Union.user_list.RemoveAll(u => u.user_id == 10033);
                Login.union_data.user_list.RemoveAll(u => u.user_id == 10033);
                members.ChengeAuthority(10004, 1);
                Assert.True(Session.Until(() => members.GetAllianceUserDataByID(10004).user_level == 1), "rank 1 again");
                Close(roster);
            }
        }

        // A member's gift button opens the goods of tab 1 over the roster; a click on a goods row gives it to that
        // member for its price; back shows the roster again.
        [Fact]
        public void GiftSentToAMemberFromTheRoster()
        {
            Session.Start();
            int cash = Login.home_user_data.base_info.cash;
            AllianceMemberView roster = AllianceMemberView.Create();
            roster.InitView(null);
            GameObject gifts = null;
            try
            {
                Assert.True(Session.Until(() => Row<AllianceMemberViewSubRender>(roster, "Mira") != null), "Mira listed");
                Press(Row<AllianceMemberViewSubRender>(roster, "Mira"), "Button");
                Press(Screen("AllianceMemberSelectView").transform, "Panel/Button_Gift");
                gifts = Screen("AllianceMemberGiftView");
                Assert.False(roster.gameObject.activeSelf);
                Assert.True(Session.Until(() => Row<AllianceMemberGiftRender>(gifts.transform, "Ore Crate") != null), "crates listed");
                // The crate's row shows 150, the amount later checked as spent on both sides.
                Assert.Equal("150", Txt(Row<AllianceMemberGiftRender>(gifts.transform, "Ore Crate"), "Text_Price"));
                AllianceMemberService members = AllianceMemberService.GetInstance;
                // The row's click is passed as the send action. Whichever of success or fail
                // arrives first is returned, and the cast below expects the success reply's data.
                TEvent sent = Await(members, Row<AllianceMemberGiftRender>(gifts.transform, "Ore Crate").GetComponent<Button>().onClick.Invoke,
                    AllianceMemberService.ON_SEND_GIFT_SUCCESS, AllianceMemberService.ON_SEND_GIFT_FAIL);
                CmdRspUnionSendGift gift = (CmdRspUnionSendGift)sent.data;
                // Mira (10002) is the receiver and 3 is the item id sent for the crate.
                Assert.Equal(new[] { 10002, 3 }, new[] { gift.recive_id, gift.item_id });
                Assert.Equal(new[] { cash - 150, cash - 150 }, new[] { Login.home_user_data.base_info.cash, State.User.base_info.cash });
                Press(gifts.transform, "Button_Back");
                Assert.True(Session.Until(() => gifts == null && roster.gameObject.activeSelf), "back on the roster");
            }
            finally
            {
                State.User.base_info.cash = cash;
                LoginService.Instance.updateCash(cash);
                Close(roster, gifts);
            }
        }

        // The members' names are asked for on login and on entering an alliance, so the roster shows them when first
        // drawn; the join notice refreshes the invitations too.
        [Fact]
        public void MemberNamesAskedOnLoginAndOnEntering()
        {
            Session.Start();
            // known looks the id up through getUserSimpleInfoByID with false; the ids are expected
            // to appear before any roster is opened.
            Func<int, bool> known = id => AllianceCreateAndJoinService.instance.getUserSimpleInfoByID(id, false) != null;
            DBUnionData union = Login.union_data;
            DBUnionUserData user = Login.home_user_data.union_user_info;
            int logins = 0, invites = 0;
            Action<TEvent> onLogin = e => logins++, onInvites = e => invites++;
            LoginService.Instance.addEventListener(LoginService.ON_LOGIN_SUCCESS, onLogin);
            AllianceCreateAndJoinService.instance.addEventListener(AllianceCreateAndJoinService.ON_USER_INVITE_LIST_CHANGE, onInvites);
            // Ivo is added on the server only, so his name reaches the client only if the relogin
            // asks for the members' names.
            State.AddMember(10034, "Ivo", "Brak", 1, 700);
            AllianceMemberView roster = null;
            try
            {
                LoginService.Instance.Relogin();
                Assert.True(Session.Until(() => logins > 0 && known(10034)), "asked on login");

                // Copied from the client's alliance read before Ivo was added on the server, so
                // the entered alliance has Oska (10035, rank 2) but not Ivo; the roster check
                // below relies on that.
                DBUnionData entered = ProtoBuf.Serializer.DeepClone(union);
                entered.user_list.Add(new DBUnionUser { user_id = 10035, user_level = 2 });
                State.Users[10035] = new UserSimpleInfo { uin = 10035, name = "Oska" };
                Session.Server.Push(new CsInfo { cmd = CmdID.RspNoticeJoin, rsp_notice_join = new CmdRspNoticeJoin { union_data = entered, union_user_info = user } });
                Assert.True(Session.Until(() => known(10035)), "asked on entering");
                // Exactly one invitation-list event: the join notice refreshes the invitations
                // once.
                Assert.Equal(1, invites);
                roster = AllianceMemberView.Create();
                roster.InitView(null);
                // Oska fills rank 2, between Dorn at 3 and Sela at 1.
                Assert.True(Session.Until(() => Roster(roster) == "Commander|Mira|Dorn|Oska|Sela"), Roster(roster));
            }
            finally
            {
                LoginService.Instance.removeEventListener(LoginService.ON_LOGIN_SUCCESS, onLogin);
                AllianceCreateAndJoinService.instance.removeEventListener(AllianceCreateAndJoinService.ON_USER_INVITE_LIST_CHANGE, onInvites);
                State.Union.user_list.RemoveAll(u => u.user_id == 10034);
                State.Users.Remove(10034);
                State.Users.Remove(10035);
                // Entering the saved alliance again puts back the client's alliance and member
                // data.
                EnterAlliance(union, user);
                Close(roster);
            }
        }

        // The gift screen over the gift service. At login gift 1 is unopened, 2 opened, 3 expired.
        [Fact]
        public void GiftsCountedOpenedNoticedCleanedAndLevelShown()
        {
            Session.Start();
            AllianceGiftService gifts = AllianceGiftService.GetInstance;
            // Three gifts at login, of which only gift 1 counts as unopened.
            Assert.Equal(new[] { 3, 1 }, new[] { gifts.nGiftNum, gifts.nUnOpenGiftNum });

            AllianceGiftView view = AllianceGiftView.Create();
            Text value = view.transform.Find("Panel_Info/Slider/Text_Value").GetComponent<Text>();
            Slider slider = view.transform.Find("Panel_Info/Slider").GetComponent<Slider>();
            ulong score = Login.union_data.gift_score;
            try
            {
                // The screen asks for the history: gift 2 becomes the opened record with its awards.
                Assert.NotNull(Await(gifts, () => view.InitView(null), AllianceGiftService.ON_GET_USER_GIFT_SUCCESS));
                // The list mixes unopened DBUnionGift records, keyed here by inst_id, with opened
                // DBUnionUserGift records, keyed by inst; 1 and 3 stay gifts while 2 is the opened
                // record.
                Dictionary<int, object> byId = gifts.pALLGiftList.ToDictionary(g => g is DBUnionGift ? ((DBUnionGift)g).inst_id : ((DBUnionUserGift)g).inst);
                Assert.IsType<DBUnionGift>(byId[1]);
                Assert.Equal(2, ((DBUnionUserGift)byId[2]).award_list.Count);
                Assert.IsType<DBUnionGift>(byId[3]);
                Assert.Equal(3, view.GetComponentsInChildren<AllianceGiftRender>().Length);
                // Score 1200: level 4 (total 1500), 500 over level 3's 700, of the level's 800.
                Assert.Equal(4, gifts.nGiftLevel);
                Assert.True(Session.Until(() => value.text == "500/800"), value.text);
                Assert.Equal(new[] { 500f, 800f }, new[] { slider.value, slider.maxValue });

                // Opening gift 1 (its row's open button) brings its item and the server's resources.
                ulong stone = Login.home_user_data.base_info.source1;
                int items = PackService.GetInstance.GetItemNum(101);
                // Gift 1's row is picked by its data, so the order of the rows does not matter.
                AllianceGiftRender row = view.GetComponentsInChildren<AllianceGiftRender>().First(r => r.data is DBUnionGift && ((DBUnionGift)r.data).inst_id == 1);
                TEvent opened = Await(gifts, () =>
                {
                    Press(row, "Button_Open");
                    // Checked inside send: the request is marked pending before the reply arrives,
                    // and the assert after the wait finds it cleared.
                    Assert.True(gifts.IsRequestGift(1));
                }, AllianceGiftService.ON_OPEN_GIFT_SUCCESS, AllianceGiftService.ON_OPEN_GIFT_FAIL);
                Assert.Equal(AllianceGiftService.ON_OPEN_GIFT_SUCCESS, opened.name);
                // The unopened count drops from 1 to 0, and the awards add 1000 to source1 and one
                // item 101; gift 1 then joins the player's opened list.
                Assert.Equal(new object[] { false, 0 }, new object[] { gifts.IsRequestGift(1), gifts.nUnOpenGiftNum });
                Assert.Equal(stone + 1000, Login.home_user_data.base_info.source1);
                Assert.Equal(items + 1, PackService.GetInstance.GetItemNum(101));
                Assert.Contains(1, Login.home_user_data.union_user_info.union_gift);

                // A new gift arrives as a notice.
                DBUnionGift fresh = new DBUnionGift { inst_id = 90, type = 2, create_time = (uint)State.Now };
                // The gift is put in the server's list first and then announced in the notice's
                // extension part; the counts become 4 total and 1 unopened.
                State.Union.union_gift_list.Add(fresh);
                CsInfo notice = new CsInfo { cmd = CmdID.RspNoticeAddUnionGift, ext_info = new CsExtInfo() };
                notice.ext_info.rsp_notice_add_union_gift = new CmdRspNoticeAddUnionGift { union_gift = fresh };
                Assert.NotNull(Await(gifts, () => Session.Server.Push(notice), AllianceGiftService.ON_RECEIVE_ALLIANCE_GIFT));
                Assert.Equal(new[] { 4, 1 }, new[] { gifts.nGiftNum, gifts.nUnOpenGiftNum });

                // Clean all: the opened 1 and 2 and the expired 3 go; the fresh one stays unopened.
                Assert.NotNull(Await(gifts, () => Press(view, "Panel/Button_CleanALL"), AllianceGiftService.ON_CLEAN_GIFT_SUCCESS));
                // Only gift 90 is left and still a DBUnionGift; both counts fall to 1.
                Assert.Equal(new[] { 90 }, gifts.pALLGiftList.Select(g => ((DBUnionGift)g).inst_id));
                Assert.Equal(new[] { 1, 1 }, new[] { gifts.nGiftNum, gifts.nUnOpenGiftNum });
                Assert.True(Session.Until(() => view.GetComponentsInChildren<AllianceGiftRender>().Length == 1), "one row left");

                // A score of 0 is level 1 with 0 of its 100 points.
                Login.union_data.gift_score = 0;
                // The score was changed on the client only. After ReqGiftInfo the wait expects the
                // bar redrawn at level 1 with 0 of 100.
                gifts.ReqGiftInfo();
                Assert.True(Session.Until(() => value.text == "0/100"), value.text);
                Assert.Equal(new[] { 0f, 100f }, new[] { slider.value, slider.maxValue });
            }
            finally
            {
                Login.union_data.gift_score = score;
                Close(view);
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
            // created counts back age seconds from the client's server time. 86398 s is just under
            // a day, so the gift is still unopened; at 86400 s it is no longer unopened but still
            // counted.
            int created = LoginService.Instance.serverTime - age;
            entered.union_gift_list.Clear();
            entered.union_gift_list.Add(new DBUnionGift { inst_id = 77, type = 1, create_time = (uint)created });
            if (opened)
            {
                enteredUser.union_gift.Add(77);
            }
            // A clear time one second after creation puts the gift before it, so it is not counted
            // at all; with 0 the gift counts.
            enteredUser.gift_clear_time = beforeClear ? created + 1 : 0;
            try
            {
                // The altered copies are entered as a fresh create-alliance reply, and the counts
                // are rebuilt from them.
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
            // The wait compares references, so it ends only when the client takes a different
            // alliance object from the one it held before the push.
            Assert.True(Session.Until(() => Login.union_data != before), "entered");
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
            AllianceMemberSelectView view = AllianceMemberSelectView.Create();
            try
            {
                // The player's own member record is changed in place on the client; no request is
                // sent.
                me.user_level = myRank;
                // 5 over 4 may do both; 4 over 4 may do neither, the ranks being equal; 3 over 2
                // may change rank but not expel, which needs 4; 2 over 1 may do neither, as rank
                // change needs 3.
                view.InitView(new DBUnionUser { user_id = 10003, user_level = targetRank }, null);
                // One frame lets the view set its buttons' interactable flags.
                Engine.Frame();
                Assert.Equal(canChange, view.transform.Find("Panel/Button_Level").GetComponent<Button>().interactable);
                Assert.Equal(canExpel, view.transform.Find("Panel/Button_Banish").GetComponent<Button>().interactable);
            }
            finally
            {
                me.user_level = rank;
                Close(view);
            }
        }

        // The resource help screen lists the members by rank; a member's button opens the resources to send over
        // it. The chosen amounts fit the market's capacity plus its rate (10,000 + 30% here); a slider that would pass
        // it takes the excess evenly from the others; the load shows without the rate. Help sends them.
        [Fact]
        public void ResourceHelpSentToAMemberWithinTheMarketsLoad()
        {
            Session.Start();
            BuildingBaseInfo market = new BuildingBaseInfo { inst = 900, pos = 40, type = 11, level = 1 };
            // A level-1 market (type 11) is added to the client's buildings only; it sets the send
            // limits and is removed again at the end.
            Login.home_user_data.building_info.building_list.Add(market);
            DBBaseInfo own = Login.home_user_data.base_info;
            ulong[] before = { own.source1, own.source2, own.source3 };
            AllianceResourceHelpView list = AllianceResourceHelpView.Create();
            list.InitView(null);
            GameObject select = null;
            try
            {
                Assert.True(Session.Until(() => Row<AllianceResourceHelpViewSubRender>(list, "Mira") != null), "Mira listed");
                Press(Row<AllianceResourceHelpViewSubRender>(list, "Mira"), "Button");
                select = Screen("AllianceResourceHelpSelectView");
                Assert.False(list.gameObject.activeSelf);
                // One frame for the select screen to set up its sliders.
                Engine.Frame();
                Slider[] sliders = Enumerable.Range(1, 5).Select(i => select.transform.Find("Panel/Panel_ResSelect" + i + "/Slider").GetComponent<Slider>()).ToArray();
                Button help = select.transform.Find("Panel/Panel/Button").GetComponent<Button>();
                // 13,000 = 10,000 capacity + 30%; help stays off while nothing is chosen.
                Assert.Equal(13000f, sliders[0].maxValue);
                Assert.False(help.interactable);
                sliders[0].value = 6000;
                sliders[1].value = 7000;
                // 6,000 + 7,000 is exactly 13,000, so both values are kept.
                Assert.Equal(new[] { 6000f, 7000f }, new[] { sliders[0].value, sliders[1].value });
                sliders[2].value = 3000;
                // Adding 3,000 makes 16,000, which is 3,000 over. The two non-empty others give
                // 1,500 each, so 6,000 → 4,500 and 7,000 → 5,500; the new 3,000 is kept and
                // sliders 4 and 5 stay 0.
                Assert.Equal(new[] { 4500f, 5500f, 3000f, 0f, 0f }, sliders.Select(s => s.value));
                // The load leaves the rate out: 13,000 / 1.3 = 10,000 of 10,000. The expected
                // strings use N0 like the screen, so they follow the current culture.
                Assert.Equal(10000.ToString("N0") + "/" + 10000.ToString("N0"), Txt(select.transform, "Panel/Panel/Text_LoadValue"));
                Assert.Equal("-" + 3000.ToString("N0"), Txt(select.transform, "Panel/Panel/Text_LoadValueWithRate"));
                Assert.Equal("30%", Txt(select.transform, "Panel/Panel/Text_RateValue"));
                Assert.True(help.interactable);

                help.onClick.Invoke();
                // The three chosen amounts are taken from source1 to source3, and client and
                // server then agree.
                Assert.True(Session.Until(() => own.source1 == before[0] - 4500), "sent");
                Assert.Equal(new[] { before[1] - 5500, before[2] - 3000 }, new[] { own.source2, own.source3 });
                Assert.Equal(new[] { own.source1, own.source2, own.source3 }, new[] { State.User.base_info.source1, State.User.base_info.source2, State.User.base_info.source3 });
            }
            finally
            {
                State.User.base_info.source1 = own.source1 = before[0];
                State.User.base_info.source2 = own.source2 = before[1];
                State.User.base_info.source3 = own.source3 = before[2];
                Login.home_user_data.building_info.building_list.Remove(market);
                Close(list, select);
            }
        }

        /// <summary>The posts a board shows, top first.</summary>
        static string Posts(AllianceReviewView view)
        {
            return string.Join("|", view.GetComponentsInChildren<AllianceReviewViewRender>().Select(r => Txt(r, "Text_Desc")));
        }

        // The player's board read (nothing unread after), a member's post counted as unread by the alliance-info
        // notice, another alliance's board, a post to it from the send screen, which goes back to the board showing the
        // post first.
        [Fact]
        public void BoardReadPostedAndUnreadCounted()
        {
            Session.Start();
            AllianceReviewService board = AllianceReviewService.GetInstance;
            AllianceReviewView view = AllianceReviewView.Create();
            view.InitView(null);
            GameObject send = null;
            try
            {
                Assert.True(Session.Until(() => Posts(view) == "Help requests are open.|Gather at the north gate."), Posts(view));
                // Two posts, and none unread once the board has been read.
                Assert.Equal(new[] { 2, 0 }, new[] { board.GetALLReviewNum(), board.GetUneadReviewNum() });

                DBUnionData changed = ProtoBuf.Serializer.DeepClone(Login.union_data);
                // An alliance-info notice with speak_num one higher is all it takes to count one
                // unread post; no post is sent.
                changed.speak_num++;
                CsInfo notice = new CsInfo { cmd = CmdID.RspNoticeUnionInfoChange, ext_info = new CsExtInfo() };
                notice.ext_info.rsp_notice_union_info_change = new CmdRspNoticeUnionInfoChange { union_data = changed };
                Session.Server.Push(notice);
                Assert.True(Session.Until(() => board.GetUneadReviewNum() == 1), "one unread");
                Close(view);

                view = AllianceReviewView.Create();
                // The second argument opens alliance 601's board; reading it leaves the own
                // board's unread count at 1.
                view.InitView(null, 601);
                Assert.True(Session.Until(() => Posts(view) == "Recruiting."), Posts(view));
                Assert.Equal(1, board.GetUneadReviewNum());
                Press(view, "Button_Review");
                send = Screen("AllianceReviewSendView");
                Assert.False(view.gameObject.activeSelf);
                send.transform.Find("Panel/InputField").GetComponent<InputField>().text = "Allies?";
                // "Allies?" is 7 characters of the 150 allowed.
                Assert.Equal("7/150", Txt(send.transform, "Panel/Text"));
                TEvent sent = Await(board, () => Press(send.transform, "Panel/Button_Review"), AllianceReviewService.ON_SEND_ALLIANCE_MESSAGE_SUCCESS);
                UnionSpeakInfo speak = (UnionSpeakInfo)sent.data;
                Assert.Equal(new object[] { "Allies?", Me, Own }, new object[] { speak.desc, speak.user_id, speak.union_id });
                // The send screen goes and the board is active again, with the new post listed
                // first.
                Assert.True(Session.Until(() => view.gameObject.activeSelf && Posts(view) == "Allies?|Recruiting."), Posts(view));
                Close(view);

                view = AllianceReviewView.Create();
                view.InitView(null);
                // Opening the own board again reads the counted post.
                Assert.True(Session.Until(() => board.GetUneadReviewNum() == 0), "all read");
            }
            finally
            {
                Close(view, send);
            }
        }

        /// <summary>The join page with the children it looks up, on a canvas of its own.</summary>
        static AllianceJoinView JoinView()
        {
            // The page is built by hand: a root with its own Canvas, then the children the view
            // looks up, and the AllianceJoinView component is added last.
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
            // dataProvider is null before any data arrives, which shows as ""; otherwise the
            // listed alliances' ids are joined in order.
            return rows == null ? "" : string.Join(",", rows.Select(a => ((UnionSimpleInfo)a).union_id));
        }

        // The browse lists every alliance of the player's server ten a page; a search lists the matches;
        // full alliances and other servers' are left out. The page opened again lists again.
        [Fact]
        public void BrowseAndSearchListAlliancesPageByPage()
        {
            Session.Start();
            AllianceJoinView view = JoinView();
            GameObject root = view.gameObject;
            Text page = Child<Text>(root, "ChangePageView/pageTxt");
            // Thirteen alliances qualify: ten on page 1, and 610 to 612 on page 2.
            const string firstPage = "501,601,602,603,604,605,606,607,608,609";
            try
            {
                Assert.True(Session.Until(() => Shown(view) == firstPage), Shown(view));
                Assert.Equal("1/2", page.text);
                // With results listed, neither the no-alliance panel nor the search hint is
                // active.
                Assert.False(root.transform.Find("mask/Panel/noUnion").gameObject.activeSelf || root.transform.Find("search/hint").gameObject.activeSelf);
                Child<Button>(root, "ChangePageView/nextBtn").onClick.Invoke();
                Assert.True(Session.Until(() => Shown(view) == "610,611,612"), Shown(view));
                Assert.Equal("2/2", page.text);

                Child<InputField>(root, "search/InputField").text = "a";
                // Setting text only raises onValueChanged, so the search is started by calling
                // onInput directly.
                view.onInput();
                // Only 605, 606 and 611 match "a", all on one page.
                Assert.True(Session.Until(() => Shown(view) == "605,606,611"), Shown(view));
                Assert.Equal("1/1", page.text);
            }
            finally
            {
                // Destroyed and a frame run, so the first page is gone before the second one is
                // built.
                UnityEngine.Object.Destroy(root);
                Engine.Frame();
            }
            // A newly built page starts at the first page again, not on the search or page 2.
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
