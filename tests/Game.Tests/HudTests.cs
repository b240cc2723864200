using System;
using System.Reflection;
using data;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>Issue 15 (area M): the top bar's figures (M3), the settings menu (M1) and the blacklist screen (M2).
    /// All three are prefab screens: each test builds the few child objects the screen looks up.</summary>
    public class HudTests
    {
        public HudTests()
        {
            Session.Start();
        }

        static T Child<T>(GameObject root, string path) where T : Component
        {
            GameObject child = ViewBuildUtil.GetOrAddChild(root.transform, path);
            return child.GetComponent<T>() ?? child.AddComponent<T>();
        }

        /// <summary>The type and method that asked for an absent prefab (the frame above the engine's Instantiate).</summary>
        static string PrefabAskedBy(Exception e)
        {
            foreach (System.Diagnostics.StackFrame frame in new System.Diagnostics.StackTrace(e).GetFrames())
            {
                MethodBase method = frame.GetMethod();
                if (method != null && method.DeclaringType != null && method.DeclaringType.Assembly == typeof(TopMenuView).Assembly)
                    return method.DeclaringType.Name + "." + method.Name;
            }
            return null;
        }

        // M3: the bar shows the login data; a premium-info reply brings new resources, power and level (the fourth
        // resource turns red when its recovery is below upkeep); a server cash notice reaches the bar through
        // ON_CASH_UPDATE; the power button opens the player's details with the server's figures.
        [Fact]
        public void TopBarFollowsLoginDataPremiumReplyAndCashNotice()
        {
            CUserData server = Session.Server.State.User;
            CUserData client = LoginService.Instance.loginInfo.home_user_data;
            ulong source1 = server.base_info.source1;
            int cash = server.base_info.cash, vipLevel = server.vip_info.vip_level;
            ulong upkeep = server.city_count.upkeep, score = server.city_count.city_score;
            GameObject bar = new GameObject("TopMenuView");
            Child<RectTransform>(bar, "Panel");
            Child<Image>(bar, "Panel/head/headIcon");
            Text cashText = Child<Text>(bar, "Panel/chargeBtn/Text"), level = Child<Text>(bar, "Panel/head/lvTxt");
            Text power = Child<Text>(bar, "Panel/powerImg/powerTxt"), vip = Child<Text>(bar, "Panel/vipTxt");
            Text[] sources = new Text[5];
            for (int i = 0; i < 5; i++)
                sources[i] = Child<Text>(bar, "Panel/sourcePanel/Button_Resource" + (i + 1) + "/Text");
            sources[0].color = Color.white;
            bar.AddComponent<TopMenuView>();
            bool cashEvent = false;
            Action<TEvent> onCash = e => cashEvent = true;
            LoginService.Instance.addEventListener(LoginService.ON_CASH_UPDATE, onCash);
            GameObject details = null;
            try
            {
                Assert.True(Session.Until(() => cashText.text.Length > 0), "bar filled");
                Assert.Equal(client.base_info.cash.ToString("N0"), cashText.text);
                Assert.Equal(client.vip_info.vip_level.ToString(), vip.text);
                Assert.Equal(client.hero_info.hero_level.ToString(), level.text);
                Assert.Equal(UserResourceUtil.GetFormated(client.base_info.source2), sources[1].text);
                Assert.Equal((ulong)client.city_count.source4_recover < client.city_count.upkeep ? Color.red : Color.white, sources[3].color);

                server.base_info.source1 = 1500000;
                server.city_count.city_score = 52340;
                server.city_count.upkeep = (ulong)server.city_count.source4_recover + 100;
                server.vip_info.vip_level = 3;
                TInstanceWithEventDispatcher<VIPService>.GetInstance.reqVipInfo();
                Assert.True(Session.Until(() => vip.text == "3"), "premium level shown");
                Assert.True(Session.Until(() => sources[0].text == "1.50M" && power.text == "52,340", 3), sources[0].text + " " + power.text);
                Assert.Equal(Color.red, sources[3].color);

                server.base_info.cash = 98765;
                CsInfo notice = new CsInfo { cmd = CmdID.RspNoticeCashOrGoodsUpdate, ext_info = new CsExtInfo() };
                notice.ext_info.rsp_notice_cash_or_goods_update = new CmdRspNoticeCashOrGoodsUpdate { cash = 98765 };
                Session.Server.Push(notice);
                Assert.True(Session.Until(() => cashText.text == "98,765", 3), cashText.text);
                Assert.True(cashEvent, "ON_CASH_UPDATE");

                bar.GetComponent<TopMenuView>().OnPowerBtnClick();
                details = GameObject.Find("PlayerDetailsView");
                Assert.NotNull(details);
                Text name = details.transform.Find("Text_Name").GetComponent<Text>();
                Assert.True(Session.Until(() => name.text.Length > 0), "details filled");
                Assert.Equal(server.base_info.user_name, name.text);
                Assert.Equal(server.base_info.base_k.ToString(), details.transform.Find("Text_Kingdom").GetComponent<Text>().text);
                Assert.Null(details.transform.Find("MailBtn"));
            }
            finally
            {
                LoginService.Instance.removeEventListener(LoginService.ON_CASH_UPDATE, onCash);
                server.base_info.source1 = source1;
                server.city_count.city_score = score;
                server.city_count.upkeep = upkeep;
                server.vip_info.vip_level = vipLevel;
                server.base_info.cash = cash;
                LoginService.Instance.updateCash(cash);
                bool restored = false;
                Action<TEvent> onVip = e => restored = true;
                TInstanceWithEventDispatcher<VIPService>.GetInstance.AddEventListener(VIPService.RSP_VIP_INFO_SUCCESS, onVip);
                TInstanceWithEventDispatcher<VIPService>.GetInstance.reqVipInfo();
                Session.Until(() => restored, 5);
                TInstanceWithEventDispatcher<VIPService>.GetInstance.RemoveEventListener(VIPService.RSP_VIP_INFO_SUCCESS, onVip);
                UnityEngine.Object.Destroy(bar);
                UnityEngine.Object.Destroy(details);
                Engine.Frame();
            }
        }

        // M1: the menu's buttons, wired to its handlers as the prefab wires them. Each code-built view opens over the
        // menu (hidden) and its close button brings the menu back; the prefab views ask for their prefab; FAQ and
        // game info reach the support SDK and the browser; moving a building closes the menu and starts the move mode.
        [Fact]
        public void SettingsMenuButtonsOpenTheirViews()
        {
            BasicSettingView menu = ViewBuildUtil.CreateView<BasicSettingView>("BasicSettingView");
            foreach (string handler in new[] { "onGameInfo", "onAccountMange", "onMoveBuilding", "onRank", "onOption", "onBlackList",
                "onFeedback", "onPushManage", "OnQuickHintManager", "OnTranslateSetting" })
            {
                ViewBuildUtil.AddButton(menu.transform, handler, handler, (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), menu, handler));
            }
            Action<string> click = handler => menu.transform.Find(handler).GetComponent<Button>().onClick.Invoke();
            Engine.Frame();
            try
            {
                foreach (string[] pair in new[] { new[] { "onAccountMange", "AccountView" }, new[] { "onOption", "OptionView" },
                    new[] { "onPushManage", "PushManageView" }, new[] { "OnQuickHintManager", "QuickHintManageView" }, new[] { "onRank", "RankingListMainView" } })
                {
                    click(pair[0]);
                    GameObject view = GameObject.Find(pair[1]);
                    Assert.True(view != null, pair[1]);
                    Assert.False(menu.gameObject.activeSelf, pair[1] + " hides the menu");
                    if (pair[1] == "AccountView")
                        Assert.Equal("player", view.transform.Find("Text_Account").GetComponent<Text>().text);
                    view.transform.Find("CloseBtn").GetComponent<Button>().onClick.Invoke();
                    Engine.Frame();
                    Assert.True(GameObject.Find(pair[1]) == null && menu.gameObject.activeSelf, pair[1] + " closed back to the menu");
                }

                Assert.Equal("BlackListView.create", PrefabAskedBy(Assert.Throws<ArgumentException>(() => click("onBlackList"))));
                Assert.Equal("TranslateSettingView.Create", PrefabAskedBy(Assert.Throws<ArgumentException>(() => click("OnTranslateSetting"))));

                int calls = Helpshift.HelpshiftSdk.Calls.Count;
                click("onFeedback");
                Assert.Equal(new[] { "showFAQs" }, Helpshift.HelpshiftSdk.Calls.GetRange(calls, Helpshift.HelpshiftSdk.Calls.Count - calls));
                click("onGameInfo");
                Assert.Equal(GameConfig.support_url, Engine.LastOpenedURL);

                click("onMoveBuilding");
                Assert.True(BuildingSession.instance.isMovingBuilding);
                Assert.True(Session.Until(() => menu == null, 2), "menu closed");
                GameObject move = GameObject.Find("MoveBuildControler");
                move.transform.Find("DoneBtn").GetComponent<Button>().onClick.Invoke();
                Engine.Frame();
                Assert.True(GameObject.Find("MoveBuildControler") == null && !BuildingSession.instance.isMovingBuilding, "move mode ended");
            }
            finally
            {
                if (menu != null)
                    UnityEngine.Object.Destroy(menu.gameObject);
                Engine.Frame();
            }
        }

        // M2: the blacklist screen sets its title from the language file; its list (BlackListRender) draws nothing and
        // the code reads no blocked players, so there is nothing to list or remove.
        [Fact]
        public void BlacklistScreenShowsItsTitle()
        {
            GameObject root = new GameObject("BlackListView(Clone)");
            root.AddComponent<PreView>();
            Text title = Child<Text>(root, "ViewTopUI/nameTxt");
            root.AddComponent<BlackListView>();
            try
            {
                Assert.True(Session.Until(() => title.text.Length > 0, 2), "title set");
                Assert.Equal("Blacklist", title.text);
            }
            finally
            {
                UnityEngine.Object.Destroy(root);
                Engine.Frame();
            }
        }
    }
}
