/*
 * Drives the scene's top bar, the settings menu and the translation settings against the session's
 * server, checking what each screen shows. Each test acts through button clicks, the back key and
 * server replies or notices, then waits with Session.Until for the screens to change. The server's
 * state, the LoginService and VIPService instances and the "LANG" preference are shared by all
 * tests, so every test restores what it changed in its finally block. The same blocks unhook
 * listeners and destroy created objects, running a frame so the destruction takes effect.
 */
using System;
using data;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>The top bar's figures, the settings menu, the blacklist screen and the translation settings. The top bar
    /// is a scene component: its test builds the few child objects it looks up.</summary>
    public class HudTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the session is started before every test
        /// runs.
        /// </summary>
        public HudTests()
        {
            Session.Start();
        }

        /// <summary>
        /// Gets or creates the child at the slash-separated path, then reuses its component of type
        /// T or adds one, so the bar finds the objects it looks up.
        /// </summary>
        static T Child<T>(GameObject root, string path) where T : Component
        {
            GameObject child = ViewBuildUtil.GetOrAddChild(root.transform, path);
            return child.GetComponent<T>() ?? child.AddComponent<T>();
        }

        // The bar shows the login data (power: the player's score in the seed); a premium-info reply brings new
        // resources, power and level (the fourth resource turns red when its recovery is below upkeep); back from the
        // hero screen (which hides the bar), a server cash notice reaches the bar through ON_CASH_UPDATE; the power
        // button opens the player's details with the server's figures.
        [Fact]
        public void TopBarFollowsLoginDataPremiumReplyAndCashNotice()
        {
            // The server's user record and the client's login copy are kept apart: the test edits
            // the server and expects the client to catch up only through replies.
            CUserData server = Session.Server.State.User;
            CUserData client = LoginService.Instance.loginInfo.home_user_data;
            // Originals are saved here so the finally block can put the shared server state back
            // for later tests.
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
            // The bar component is added only after its children exist, so the lookups it makes
            // find them.
            bar.AddComponent<TopMenuView>();
            bool cashEvent = false;
            Action<TEvent> onCash = e => cashEvent = true;
            // LoginService is a shared instance, so this listener is removed in finally and does
            // not outlive the test.
            LoginService.Instance.addEventListener(LoginService.ON_CASH_UPDATE, onCash);
            GameObject details = null;
            try
            {
                // Cash is formatted with "N0", so 98765 shows as "98,765", as the later check
                // expects.
                Assert.True(Session.Until(() => cashText.text.Length > 0), "bar filled");
                Assert.Equal(client.base_info.cash.ToString("N0"), cashText.text);
                Assert.Equal(client.vip_info.vip_level.ToString(), vip.text);
                Assert.Equal(client.hero_info.hero_level.ToString(), level.text);
                // Power comes from the player's entry in the server's user table, not from the
                // client's city score.
                Assert.Equal(Session.Server.State.Users[GameServer.PlayerState.PlayerUin].score.ToString("N0"), power.text);
                Assert.Equal(UserResourceUtil.GetFormated(client.base_info.source2), sources[1].text);
                // The fourth resource is red only while its recovery is below upkeep. The cast
                // lets the recovery be compared with the unsigned upkeep.
                Assert.Equal((ulong)client.city_count.source4_recover < client.city_count.upkeep ? Color.red : Color.white, sources[3].color);

                // These edits change only the server. The bar sees them after the premium-info
                // reply requested below.
                server.base_info.source1 = 1500000;
                server.city_count.city_score = 52340;
                // Setting upkeep to recovery plus 100 puts the recovery below upkeep, which must
                // turn the fourth resource red.
                server.city_count.upkeep = (ulong)server.city_count.source4_recover + 100;
                server.vip_info.vip_level = 3;
                TInstanceWithEventDispatcher<VIPService>.GetInstance.reqVipInfo();
                Assert.True(Session.Until(() => vip.text == "3"), "premium level shown");
                // 1500000 is formatted as "1.50M" and the score 52340 as "52,340". The longer wait
                // covers the reply reaching the bar after the premium level.
                Assert.True(Session.Until(() => sources[0].text == "1.50M" && power.text == "52,340", 3), sources[0].text + " " + power.text);
                Assert.Equal(Color.red, sources[3].color);

                bar.GetComponent<TopMenuView>().OnHeroBtnClick();
                Assert.False(bar.activeSelf, "hero screen hides the bar");
                // Closing the hero screen through its own close button is what brings the bar
                // back.
                GameObject.Find("HeroPropertyView(Clone)/Panel/closeBtn").GetComponent<Button>().onClick.Invoke();
                Assert.True(Session.Until(() => bar.activeSelf, 3), "bar back");
                // The server record is changed with the pushed notice, so both sides agree on
                // 98765.
                server.base_info.cash = 98765;
                CsInfo notice = new CsInfo { cmd = CmdID.RspNoticeCashOrGoodsUpdate, ext_info = new CsExtInfo() };
                notice.ext_info.rsp_notice_cash_or_goods_update = new CmdRspNoticeCashOrGoodsUpdate { cash = 98765 };
                Session.Server.Push(notice);
                Assert.True(Session.Until(() => cashText.text == "98,765", 3), cashText.text);
                Assert.True(cashEvent, "ON_CASH_UPDATE");

                // The power button opens the details with the server's figures. No mail button is
                // found on the player's own details.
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
                // Restoring runs whether or not an assertion failed, because later tests read the
                // same server state.
                LoginService.Instance.removeEventListener(LoginService.ON_CASH_UPDATE, onCash);
                server.base_info.source1 = source1;
                server.city_count.city_score = score;
                server.city_count.upkeep = upkeep;
                server.vip_info.vip_level = vipLevel;
                server.base_info.cash = cash;
                // No notice is pushed here, so the client's cash is reset directly.
                LoginService.Instance.updateCash(cash);
                bool restored = false;
                Action<TEvent> onVip = e => restored = true;
                TInstanceWithEventDispatcher<VIPService>.GetInstance.AddEventListener(VIPService.RSP_VIP_INFO_SUCCESS, onVip);
                // Requesting the premium info again brings the restored figures to the client. The
                // wait is not asserted and simply ends after 5.
                TInstanceWithEventDispatcher<VIPService>.GetInstance.reqVipInfo();
                Session.Until(() => restored, 5);
                TInstanceWithEventDispatcher<VIPService>.GetInstance.RemoveEventListener(VIPService.RSP_VIP_INFO_SUCCESS, onVip);
                UnityEngine.Object.Destroy(bar);
                UnityEngine.Object.Destroy(details);
                // Destroy takes effect at the end of a frame, so one frame is run before the next
                // test.
                Engine.Frame();
            }
        }

        // The menu's buttons each open their view over the menu (hidden); closing it (its close button, or the
        // back key for the blacklist and translate screens) brings the menu back; the blacklist shows its title, the
        // options each language's own name (a pick kept for the next start), the push settings their category
        // names; FAQ and game info reach the support SDK and the browser; moving a building closes the menu and starts
        // the move mode, which its Done button or the back key ends.
        [Fact]
        public void SettingsMenuButtonsOpenTheirViews()
        {
            BasicSettingView menu = BasicSettingView.create();
            // Menu buttons are found by the "Button_" prefix plus the name in the first column of
            // the table below.
            Action<string> click = button => menu.transform.Find("Button_" + button).GetComponent<Button>().onClick.Invoke();
            Engine.Frame();
            // Each pair is a button name and the view it opens. The last two are prefab copies,
            // hence the "(Clone)" suffix, and only the first five are reused in the back-key loop.
            string[][] views = { new[] { "AccountMange", "AccountView" }, new[] { "Option", "OptionView" },
                new[] { "PushManage", "PushManageView" }, new[] { "QuickHintManager", "QuickHintManageView" }, new[] { "Rank", "RankingListMainView" },
                new[] { "BlackList", "BlackListView(Clone)" }, new[] { "TranslateSetting", "TranslateSettingView(Clone)" } };
            try
            {
                foreach (string[] pair in views)
                {
                    click(pair[0]);
                    GameObject view = GameObject.Find(pair[1]);
                    Assert.True(view != null, pair[1]);
                    Assert.False(menu.gameObject.activeSelf, pair[1] + " hides the menu");
                    Engine.Frame();
                    if (pair[1] == "AccountView")
                        Assert.Equal("player", view.transform.Find("Text_Account").GetComponent<Text>().text);
                    if (pair[1] == "OptionView")
                    {
                        // Each language is listed under its own name, such as the Indonesian
                        // entry.
                        Assert.Equal("Bahasa Indonesia", view.transform.Find("Lang_lid/Text").GetComponent<Text>().text);
                        // A language picked mid-game is kept for the next start; the running texts stay English.
                        Button zh = view.transform.Find("Lang_zh").GetComponent<Button>();
                        zh.onClick.Invoke();
                        // After picking Chinese, the stored choice becomes 2 and its button is
                        // disabled. The current language stays 1, so "com@OK" still reads "OK".
                        Assert.Equal(new object[] { 2, false, 1, "OK" }, new object[] { PlayerPrefs.GetInt("LANG"), zh.interactable, LM.CURRENT_LANG, LM.getText("com@OK") });
                    }
                    if (pair[1] == "PushManageView")
                        Assert.StartsWith("Production : ", view.transform.Find("Push_Production/Text").GetComponent<Text>().text);
                    if (pair[0] == "BlackList")
                        Assert.True(Session.Until(() => view.transform.Find("ViewTopUI/nameTxt").GetComponent<Text>().text == "Blacklist", 2), "blacklist title");
                    // Views without a close button, the blacklist and translate screens, are
                    // closed with the back key instead.
                    Transform close = view.transform.Find("CloseBtn");
                    if (close != null)
                        close.GetComponent<Button>().onClick.Invoke();
                    else
                        Engine.HoldKey(KeyCode.Escape);
                    Engine.Frame();
                    // Unity reports a destroyed object as equal to null, which is how the closed
                    // view is detected.
                    Assert.True(view == null && menu.gameObject.activeSelf, pair[1] + " closed back to the menu");
                }
                // The back key closes the code-built screens too, not the menu hidden behind them; over the rankings it
                // closes the ranking opened from them first and shows them again.
                for (int i = 0; i < 5; i++)
                {
                    click(views[i][0]);
                    GameObject view = GameObject.Find(views[i][1]);
                    Engine.Frame();
                    // The options screen must show the Chinese pick kept from the first loop.
                    // English is then picked to undo it.
                    if (i == 1)
                    {
                        Assert.False(view.transform.Find("Lang_zh").GetComponent<Button>().interactable, "the kept choice shown");
                        view.transform.Find("Lang_en").GetComponent<Button>().onClick.Invoke();
                    }
                    // Over the rankings, the first back key closes only the opened ranking detail.
                    // The second back key closes the rankings themselves.
                    if (i == 4)
                    {
                        view.transform.Find("Rank_1").GetComponent<Button>().onClick.Invoke();
                        Engine.Frame();
                        Engine.HoldKey(KeyCode.Escape);
                        Engine.Frame();
                        Assert.True(GameObject.Find("RankingDetalView") == null && view.activeSelf, "ranking closed back to the rankings");
                    }
                    Engine.HoldKey(KeyCode.Escape);
                    Engine.Frame();
                    Assert.True(view == null && menu.gameObject.activeSelf, views[i][1] + " closed by the back key");
                }

                // The support SDK's call log is shared, so only the calls made after this count
                // are compared: exactly one "showFAQs".
                int calls = Helpshift.HelpshiftSdk.Calls.Count;
                click("Feedback");
                Assert.Equal(new[] { "showFAQs" }, Helpshift.HelpshiftSdk.Calls.GetRange(calls, Helpshift.HelpshiftSdk.Calls.Count - calls));
                click("GameInfo");
                Assert.Equal(GameConfig.support_url, Engine.LastOpenedURL);

                click("MoveBuilding");
                Assert.True(BuildingSession.instance.isMovingBuilding);
                // Moving a building closes the menu itself, which is why the finally block checks
                // for null before destroying it.
                Assert.True(Session.Until(() => menu == null, 2), "menu closed");
                GameObject move = GameObject.Find("MoveBuildControler");
                move.transform.Find("DoneBtn").GetComponent<Button>().onClick.Invoke();
                Engine.Frame();
                Assert.True(GameObject.Find("MoveBuildControler") == null && !BuildingSession.instance.isMovingBuilding, "move mode ended");
                // Move mode is started again directly, to check that the back key also ends it.
                MoveBuildControler.create();
                Engine.Frame();
                Engine.HoldKey(KeyCode.Escape);
                Engine.Frame();
                Assert.True(GameObject.Find("MoveBuildControler") == null && !BuildingSession.instance.isMovingBuilding, "move ended by the back key");
            }
            finally
            {
                // Puts the stored language back to 1, so the Chinese pick does not reach later
                // starts.
                PlayerPrefs.SetInt("LANG", 1);
                if (menu != null)
                    UnityEngine.Object.Destroy(menu.gameObject);
                Engine.Frame();
            }
        }

        // The translation settings show the target language and the switch; moving the switch turns translation
        // on or off; the language button opens the language choice over it.
        [Fact]
        public void TranslateSettingsShowTargetAndSwitchTranslation()
        {
            // The translate flag is shared configuration, so it is saved and restored in finally.
            bool enabled = LocalizationConfProxy.GetInstance.IsTranslateEnable;
            TranslateSettingView view = TranslateSettingView.Create();
            view.InitView();
            Slider slider = view.transform.Find("Panel/Render/Slider").GetComponent<Slider>();
            try
            {
                Engine.Frame();
                Assert.Equal(LocalizationConfProxy.GetInstance.GetCurrentLocalizationVO().strDesc, view.transform.Find("Panel/Panel_1/Text_Target").GetComponent<Text>().text);
                // The slider shows 1 for translation on and 0 for off.
                Assert.Equal(enabled ? 1f : 0f, slider.value);
                // Setting the slider value is enough to flip the translate flag, as the next check
                // expects.
                slider.value = enabled ? 0f : 1f;
                Assert.Equal(!enabled, LocalizationConfProxy.GetInstance.IsTranslateEnable);
                view.transform.Find("Panel/Panel_1/Button_ChooseLanguage").GetComponent<Button>().onClick.Invoke();
                Assert.NotNull(GameObject.Find("ChooseTranslateView"));
                // The language choice opens over the settings view and hides it.
                Assert.False(view.gameObject.activeSelf);
            }
            finally
            {
                LocalizationConfProxy.GetInstance.IsTranslateEnable = enabled;
                // The choice view is destroyed by name, since the test never held a reference to
                // it.
                UnityEngine.Object.Destroy(GameObject.Find("ChooseTranslateView"));
                UnityEngine.Object.Destroy(view.gameObject);
                Engine.Frame();
            }
        }
    }
}
