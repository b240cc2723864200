/*
 * Tests that drive the city screens, prisoners, buildings, city monsters and the boss against the
 * in-process server session, checking screen texts and both copies of the player's data. Each test
 * starts with Session.Start, then takes a Saved snapshot before it changes anything. It then
 * creates or opens a view and presses buttons through Press, Txt and Shown, which look children up
 * by transform path. Session.Until polls a condition while server replies and frames run. A
 * finally block destroys the views and objects the test made and calls Restore, so later tests see
 * the seeded data again.
 */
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
    /// <summary>Prison, super weapons, repair, defence, storehouse, quarry, items.</summary>
    public class CityTests
    {
        /// <summary>
        /// The login copy of the player's data; it is read on each access, so it always reflects
        /// the current loginInfo rather than a value cached earlier.
        /// </summary>
        static CUserData Client { get { return LoginService.Instance.loginInfo.home_user_data; } }

        /// <summary>
        /// The server session's copy of the same player; tests compare it with Client to check that
        /// a change reached both sides.
        /// </summary>
        static CUserData Server { get { return Session.Server.State.User; } }

        /// <summary>The city parts of the player's data on both sides, put back after a test.</summary>
        sealed class Saved
        {
            /// <summary>
            /// Field initialisers run when Saved is constructed, so it must be created after
            /// Session.Start and before the test changes anything; DeepClone gives separate copies
            /// that later edits to Server or Client do not reach.
            /// </summary>
            readonly CUserData m_pServer = Serializer.DeepClone(Server), m_pClient = Serializer.DeepClone(Client);
            /// <summary>
            /// The union object itself is kept by reference because a test may set union_data to
            /// null; its help lists are copied to arrays, since the list inside this same object
            /// keeps changing.
            /// </summary>
            readonly DBUnionData m_pUnion = LoginService.Instance.loginInfo.union_data;
            readonly UnionHelpInfo[] m_pServerHelp = Session.Server.State.Union.help_list.ToArray(), m_pClientHelp = LoginService.Instance.loginInfo.union_data.help_list.ToArray();

            /// <summary>
            /// Puts back both user copies, the help lists on both sides and the union reference,
            /// closes dialogs a test may leave open, and resets the troop reason that ChooseTroops
            /// changes to a city reason.
            /// </summary>
            public void Restore()
            {
                Put(m_pServer, Server);
                Put(m_pClient, Client);
                Session.Server.State.Union.help_list.Clear();
                Session.Server.State.Union.help_list.AddRange(m_pServerHelp);
                // The union reference is restored before its list is refilled, so a test that left
                // union_data null also gets the alliance back.
                LoginService.Instance.loginInfo.union_data = m_pUnion;
                m_pUnion.help_list.Clear();
                m_pUnion.help_list.AddRange(m_pClientHelp);
                // Leftover dialogs are found by object name; Find returns null when none is open.
                UnityEngine.Object.Destroy(GameObject.Find("QuickBuyItemView(Clone)"));
                UnityEngine.Object.Destroy(GameObject.Find("Alert"));
                UnityEngine.Object.Destroy(GameObject.Find("BattleTroopView(Clone)"));
                BattleTroopSession.instance.reason = SendTroopReasoinEnum.ATK;
                // One frame runs after the Destroy calls; Unity carries out Destroy at the end of
                // a frame, so the next test's lookups by name no longer find these objects.
                Engine.Frame();
            }

            /// <summary>
            /// Copies the city parts from a snapshot into a live user. base_info and hero_info are
            /// kept as objects and only their fields are overwritten, so other holders of those
            /// references see the restored values; every other part is replaced by the snapshot's
            /// object.
            /// </summary>
            static void Put(CUserData pFrom, CUserData pTo)
            {
                DBBaseInfo b = pTo.base_info, f = pFrom.base_info;
                b.source1 = f.source1; b.source2 = f.source2; b.source3 = f.source3; b.source4 = f.source4; b.source5 = f.source5; b.cash = f.cash;
                b.level = f.level;
                pTo.monster_boss_info = pFrom.monster_boss_info;
                pTo.army_info = pFrom.army_info;
                pTo.building_info = pFrom.building_info;
                pTo.defence_info = pFrom.defence_info;
                pTo.tactics_missile = pFrom.tactics_missile;
                pTo.pack_info = pFrom.pack_info;
                pTo.progress_info = pFrom.progress_info;
                pTo.prision = pFrom.prision;
                pTo.hero_change_info = pFrom.hero_change_info;
                // Only the hero's status and its time are put back; the rest of hero_info is left
                // as the test found it.
                pTo.hero_info.status = pFrom.hero_info.status;
                pTo.hero_info.status_time = pFrom.hero_info.status_time;
            }
        }

        static string Txt(GameObject pRoot, string strPath)
        {
            // Paths are relative to pRoot; a wrong path or a missing Text component ends in a
            // NullReferenceException rather than an empty string.
            return pRoot.transform.Find(strPath).GetComponent<Text>().text;
        }

        static void Press(GameObject pRoot, string strPath)
        {
            // Invokes the listeners directly and ignores interactable, so a disabled button still
            // acts here; tests check interactable separately when that matters.
            pRoot.transform.Find(strPath).GetComponent<Button>().onClick.Invoke();
        }

        static bool Shown(GameObject pRoot, string strPath)
        {
            // activeSelf is the object's own flag; an object whose parent is hidden still counts
            // as shown.
            return pRoot.transform.Find(strPath).gameObject.activeSelf;
        }

        /// <summary>The row of a list (made from its row template) whose Text_Name reads strName.</summary>
        static GameObject Row<T>(GameObject pRoot, string strList, string strName) where T : ARender
        {
            // GetComponentsInChildren without includeInactive skips hidden rows. The result is
            // null until the list has drawn a row with that name, which lets Session.Until poll
            // for it.
            T pRow = pRoot.transform.Find(strList).GetComponentsInChildren<T>().FirstOrDefault(r => Txt(r.gameObject, "Text_Name") == strName);
            return pRow == null ? null : pRow.gameObject;
        }

        /// <summary>Sets the slider of a unit dialog a row opened and presses its button.</summary>
        static void Choose(string strView, string strButton, int nCount)
        {
            // The dialog is found by its object name, so only one dialog of that name may be open;
            // the count is passed as the slider's float value, e.g. 9 chooses nine units.
            GameObject pView = GameObject.Find(strView);
            pView.transform.Find("MainPanel/Slider").GetComponent<Slider>().value = nCount;
            Press(pView, strButton);
        }

        /// <summary>
        /// The parts a city monster or the boss (scene components that nothing makes) find under
        /// them: the name over it, its sprite and its life bar.
        /// </summary>
        static GameObject SceneFigure(Transform pParent, string strName)
        {
            // With no parent the figure is a new root object, as for the boss; otherwise it is a
            // child under the monster's place, reused if one already exists.
            GameObject pFigure = pParent == null ? new GameObject(strName) : ViewBuildUtil.GetOrAddChild(pParent, strName);
            ViewBuildUtil.AddText(pFigure.transform, "Canvas/Panel/nameTxt", string.Empty);
            // The name text's canvas gets a GlobalCanvasDelegate, as the scene figures need it.
            pFigure.transform.Find("Canvas").gameObject.AddComponent<GlobalCanvasDelegate>();
            GameObject pSprite = ViewBuildUtil.GetOrAddChild(pFigure.transform, "sprite");
            pSprite.AddComponent<SpriteRenderer>();
            // The sprite child carries the renderer and the animation that the monster components
            // drive.
            pSprite.AddComponent<RuntimeAni>();
            GameObject pLife = ViewBuildUtil.GetOrAddChild(pFigure.transform, "lifeBar");
            pLife.AddComponent<Slider>();
            // The life bar is a Slider with MonsterLifeBar; tests read its value as the monster's
            // life fraction, e.g. 0.6 for 60%.
            pLife.AddComponent<MonsterLifeBar>();
            return pFigure;
        }

        /// <summary>The damage numbers a fight shows, as their digit sprites read.</summary>
        static List<string> Numbers(string strFight)
        {
            GameObject pFight = GameObject.Find(strFight);
            // Before the fight object exists the list is empty, so a caller can poll Count until
            // the numbers appear.
            return pFight == null ? new List<string>() : pFight.GetComponentsInChildren<BloodWords>().Select(w =>
            {
                Transform pWords = w.transform.Find("Panel/words");
                // Each number is built from its active digit children in order; the sprite names
                // lose the "city/words/" prefix and "minus" becomes "-", so sprites minus, 7, 0, 0
                // read "-700". The results are sorted so the assertions do not depend on spawn
                // order.
                return string.Concat(Enumerable.Range(0, pWords.childCount).Select(pWords.GetChild).Where(c => c.gameObject.activeSelf)
                    .Select(c => c.GetComponent<Image>().sprite.name.Replace("city/words/", string.Empty).Replace("minus", "-")));
            }).OrderBy(n => n).ToList();
        }

        /// <summary>
        /// The army at home on both sides, so the troops the troop screen chooses are known.
        /// </summary>
        static void ArmyAtHome(params int[] pTypeAndCount)
        {
            // The arguments come in type, count pairs: ArmyAtHome(1, 10, 2, 5) leaves 10 of type 1
            // and 5 of type 2 on both sides. An odd number of arguments indexes past the end and
            // throws.
            foreach (CUserData pUser in new[] { Server, Client })
            {
                // Whatever army was at home before is cleared, so the troop screen's automatic
                // choice can only pick these units.
                pUser.army_info.army.Clear();
                for (int i = 0; i < pTypeAndCount.Length; i += 2)
                {
                    pUser.army_info.army.Add(new ArmyDesc { soldier_type = pTypeAndCount[i], soldier_num = pTypeAndCount[i + 1] });
                }
            }
        }

        /// <summary>
        /// Presses a dialog's attack button, which opens the troop screen, and has the screen choose
        /// the troops itself; returns the troop screen.
        /// </summary>
        static GameObject ChooseTroops(GameObject pDialog, string strButton)
        {
            Press(pDialog, strButton);
            // The troop screen exists right after the press, so it is looked up before any frame
            // runs.
            GameObject pTroops = UnityEngine.Object.FindObjectOfType<BattleTroopView>().gameObject;
            // One frame runs between opening the troop screen and pressing its automatic choice.
            Engine.Frame();
            Press(pTroops, "Panel/horBtns/autoBtn");
            return pTroops;
        }

        static QuickBuyItemView QuickBuy()
        {
            GameObject pView = GameObject.Find("QuickBuyItemView(Clone)");
            // Returns null while no quick buy is open; tests use this to show that asking for help
            // did not open it.
            return pView == null ? null : pView.GetComponent<QuickBuyItemView>();
        }

        /// <summary>Clicks the quick buy row of the named item (rows draw on the next frame).</summary>
        static void UseFromQuickBuy(string strItem)
        {
            Engine.Frame();
            // First throws if no row carries that item name; the name is matched against the row's
            // nameTxt exactly.
            QuickBuyItemRender pRow = QuickBuy().GetComponentsInChildren<QuickBuyItemRender>().First(r => Txt(r.gameObject, "nameTxt") == strItem);
            pRow.transform.Find("Button").GetComponent<Button>().onClick.Invoke();
        }

        static void FinishWithCash()
        {
            // Pays the remaining time in cash; a quick buy must already be open.
            QuickBuy().transform.Find("LayOut/Panel/CashBtn").GetComponent<Button>().onClick.Invoke();
        }

        static bool HasOwnHelp(int nType)
        {
            // True when the alliance help list holds a request of this type made by the logged-in
            // user; tests use type 5 for a repair-centre repair and 6 for a defence repair.
            return LoginService.Instance.loginInfo.union_data.help_list.Exists(p => p.type == nType && p.uin == LoginService.Instance.userID);
        }

        static DBPrisonInfo Prisoner(int nUser, int nHero, int nRelease, int nType = 0)
        {
            // A prisoner record with fixed names, level and status time; type 1 is used below for
            // a hero held for execution, and release_time is compared with the server time.
            return new DBPrisonInfo { user = nUser, hero_id = nHero, release_time = nRelease, status_last_time = 3600, type = nType, hero_name = "Bran", user_name = "Lyse", hero_level = 5 };
        }

        // A prisoner's screen shows the hero and its owner, opens its skills, equipment and a mail
        // to its owner, its countdown running on when it shows again; release (confirmed) and kill (a
        // killable prisoner, the player at level 15) go through its buttons and show again the screen it
        // was opened over; then pushes that add, replace and add again.
        [Fact]
        public void PrisonerReleasedAndKilledAndPushMergedIntoLoginData()
        {
            // The session must start before Saved takes its snapshot.
            Session.Start();
            Saved pSaved = new Saved();
            // The three service events are counted by name; the counts are cumulative over the
            // whole test, so each wait states the running total it expects.
            string[] pEvents = { HackBaseService.RELEASE_HERO, HackBaseService.KILL_HERO, HackBaseService.PRISON_CHANGE };
            List<string> pHeard = new List<string>();
            Action<TEvent> onEvent = e => pHeard.Add(e.name);
            HackBaseService pService = HackBaseService.GetInstance;
            Array.ForEach(pEvents, n => pService.AddEventListener(n, onEvent));
            Func<string, int> count = n => pHeard.Count(h => h == n);
            Func<GameObject> alert = () => GameObject.Find("Alert");
            // Stands for the screen the prisoner view was opened over; release and kill must make
            // it active again.
            GameObject pBehind = new GameObject("CityTests.hackBase");
            try
            {
                // The seeded prison holds the heroes of users 10010 and 10011, in that order.
                Assert.Equal(new[] { 10010, 10011 }, Client.prision.hero_list_.Select(p => p.user));
                HackBaseSecondView pView = HackBaseSecondView.create();
                pView.initView(Client.prision.hero_list_[0], pBehind);
                // The loading panel hides once the hero info has arrived from the server.
                Assert.True(Session.Until(() => !Shown(pView.gameObject, "Panel/ViewLoadingView")), "hero info");
                Assert.Equal("Osk  " + LM.getText("com@LvTxt") + "5", Txt(pView.gameObject, "Panel/Panel_3/Panel_1/nameLevelTxt"));
                Assert.Equal(LM.getText("com@owner:", "Tarn"), Txt(pView.gameObject, "Panel/Panel_3/Panel_1/playerTxt"));
                // Button_5 is the kill button; the seeded prisoner cannot be killed.
                Assert.False(pView.transform.Find("Panel/Panel_2/btnPanel/Button_5").GetComponent<Button>().interactable);
                // Skills, equipment and a mail to the owner open over the screen; going back shows it again.
                foreach (string[] pOver in new[] { new[] { "skillBtn", "HeroSkillTreeViewForOther(Clone)/Panel/closeBtn" },
                    new[] { "equipmentBtn", "HeroPropertyView(Clone)/Panel/closeBtn" }, new[] { "sendToOwnerBtn", "SendMailView/CloseBtn" } })
                {
                    // Each pair is the button that opens a screen over the prisoner view and the
                    // path of that screen's close button; opening one hides the prisoner view.
                    Press(pView.gameObject, "Panel/Panel_3/" + pOver[0]);
                    Assert.False(pView.gameObject.activeSelf);
                    // The hidden screen hears the hero info the equipment screen asked for.
                    Assert.True(Session.Until(() => pOver[0] != "equipmentBtn" || Txt(GameObject.Find("HeroPropertyView(Clone)"), "Panel/nameTxt").Length > 0), "hero info heard");
                    Engine.Run(0.1f); // and redraws 0.015 s later
                    // Closing the screen on top must make the prisoner view active again.
                    GameObject.Find(pOver[1]).GetComponent<Button>().onClick.Invoke();
                    Assert.True(Session.Until(() => pView.gameObject.activeSelf), pOver[0]);
                }
                // The countdown text is read, and must change within a limit of 3 while the view
                // stays open.
                string strTime = Txt(pView.gameObject, "Panel/Panel_1/Slider/timeTxt");
                Assert.True(Session.Until(() => Txt(pView.gameObject, "Panel/Panel_1/Slider/timeTxt") != strTime, 3), "countdown runs on");
                Press(pView.gameObject, "Panel/Panel_2/btnPanel/releaseBtn");
                Press(alert(), "OKBtn");
                // A destroyed Unity object compares equal to null, so pView == null shows that the
                // prisoner view closed.
                Assert.True(Session.Until(() => count(HackBaseService.RELEASE_HERO) == 1 && pView == null && pBehind.activeSelf), "released, back on the base");
                // Releasing the first prisoner leaves only user 10011 in the client's list.
                Assert.Equal(new[] { 10011 }, Client.prision.hero_list_.Select(p => p.user));

                // Held for execution and past its time: the kill button is on; it needs level 15.
                int nNow = LoginService.Instance.serverTime;
                // The push replaces 10011's entry with a type 1 prisoner whose release time passed
                // 60 s ago, which enables the kill button.
                Session.Server.Push(GameServer.GameHandlers.CityPrisonChangeNotice(Session.Server.State, new List<DBPrisonInfo> { Prisoner(10011, 22, nNow - 60, 1) }));
                Assert.True(Session.Until(() => count(HackBaseService.PRISON_CHANGE) == 2), "killable");
                pView = HackBaseSecondView.create();
                pView.initView(Client.prision.hero_list_[0], pBehind);
                Assert.True(Session.Until(() => !Shown(pView.gameObject, "Panel/ViewLoadingView")), "hero info");
                Assert.True(pView.transform.Find("Panel/Panel_2/btnPanel/Button_5").GetComponent<Button>().interactable);
                // The first press happens below level 15 and only shows the level alert.
                Press(pView.gameObject, "Panel/Panel_2/btnPanel/Button_5");
                Assert.Equal(LM.getText("com@killNeedLevel"), Txt(alert(), "Text"));
                Press(alert(), "OKBtn");
                // A frame lets the dismissed alert go before the next alert is found by its name.
                Engine.Frame();
                // The level is raised on the client copy only; the kill button's check reads it
                // there.
                Client.base_info.level = 15;
                Press(pView.gameObject, "Panel/Panel_2/btnPanel/Button_5");
                Press(alert(), "OKBtn");
                Assert.True(Session.Until(() => count(HackBaseService.KILL_HERO) == 1 && pView == null && pBehind.activeSelf), "killed, back on the base");
                Assert.Equal(LM.getText("com@KillSuccess"), Txt(alert(), "Text"));
                // The kill leaves the client's prison list empty.
                Assert.Empty(Client.prision.hero_list_);
                // The killer keeps the prison's bonus.
                Assert.Equal(Server.prision.buff_end_time, Client.prision.buff_end_time);
                Assert.Equal(10, Client.prision.up_percent);

                // Both prisoners come back with release times 100 s and 200 s ahead.
                Session.Server.Push(GameServer.GameHandlers.CityPrisonChangeNotice(Session.Server.State,
                    new List<DBPrisonInfo> { Prisoner(10010, 21, nNow + 100), Prisoner(10011, 22, nNow + 200) }));
                Assert.True(Session.Until(() => count(HackBaseService.PRISON_CHANGE) == 4), "first push");
                // The second push has 10010 with a later time and a new 10012, but not 10011:
                // entries replace those of the same user, new users are added, and absent ones
                // stay.
                Session.Server.Push(GameServer.GameHandlers.CityPrisonChangeNotice(Session.Server.State,
                    new List<DBPrisonInfo> { Prisoner(10010, 21, nNow + 900), Prisoner(10012, 23, nNow + 300) }));
                Assert.True(Session.Until(() => count(HackBaseService.PRISON_CHANGE) == 5), "second push");
                // Traced: 10010 moves from +100 to +900, 10011 keeps +200, and 10012 is added with
                // +300; the strings are sorted so the list order does not matter.
                Assert.Equal(new[] { "10010:" + (nNow + 900), "10011:" + (nNow + 200), "10012:" + (nNow + 300) },
                    Client.prision.hero_list_.Select(p => p.user + ":" + p.release_time).OrderBy(s => s));
            }
            finally
            {
                // Listeners are removed first, so events in later tests do not reach this test's
                // list.
                Array.ForEach(pEvents, n => pService.RemoveEventListener(n, onEvent));
                UnityEngine.Object.Destroy(GameObject.Find("HackBaseSecondView(Clone)"));
                UnityEngine.Object.Destroy(pBehind);
                pSaved.Restore();
            }
        }

        // Name, description with the research bonus, costs, build time with the build-speed bonus
        // (shorter when positive, longer by its size otherwise), and cash for the time and missing resources.
        [Theory]
        [InlineData(1, "Nuclear Missile", "Deals 5500 damage at the centre and 1650 around it.", 2000, 3000, 60)]
        [InlineData(2, "Shield", "Protects your city for 4200 seconds.", -2000, 2160, 30)]
        [InlineData(3, "Iron Curtain", "Makes your troops invulnerable for 900 seconds.", 0, 2400, 40)]
        public void SuperWeaponFiguresForEachType(int nType, string strName, string strDesc, int nSpeedBonus, int nRealTime, int nCash)
        {
            Session.Start();
            Saved pSaved = new Saved();
            try
            {
                // Buffs 41, 42 and 44 are fixed, and 61 takes each case's build-speed value; the
                // three cases cover a positive, a negative and a zero bonus.
                foreach (int[] pBuff in new[] { new[] { 41, 500 }, new[] { 42, 600 }, new[] { 44, 5000 }, new[] { 61, nSpeedBonus } })
                {
                    Client.hero_change_info.buf_list.Add(new BufStatusInfo { func = pBuff[0], value = pBuff[1] });
                }
                SWAdvancedVO pVO = new SWAdvancedVO(nType);
                Assert.Equal(strName, pVO.name);
                Assert.Equal(strDesc, pVO.desc);
                // The needed resources, in the same order for every type.
                Assert.Equal(new List<int> { 10000, 10000, 5000, 5000, 1000 }, pVO.needSource);
                Assert.Equal(nRealTime, pVO.realCostTime);
                // The seeded resources cover every cost, so the cash price is only for the time.
                Assert.True(pVO.fillSource);
                Assert.Equal(nCash, pVO.noSourceCost);
                // 600 silver short: six more cash (one per 100).
                Client.base_info.source5 = 400;
                // With silver at 400 the 1000 needed is no longer covered.
                Assert.False(pVO.fillSource);
                Assert.Equal(nCash + 6, pVO.noSourceCost);
            }
            finally
            {
                pSaved.Restore();
            }
        }

        // The repair center lists the damaged units; a row's dialog picks 9 rifles, whose cost
        // shows; their repair runs, its speed-up first asks the alliance, then buys with cash; one more
        // rifle is repaired at once.
        [Fact]
        public void RepairCenterRepairsUnitsAndSpeedsUpByHelpThenCash()
        {
            Session.Start();
            Saved pSaved = new Saved();
            RepairCenterView pView = RepairCenterView.Create();
            GameObject pRoot = pView.gameObject;
            // Paths shared by the steps below: the unit list, the buttons under it and the running
            // repair's timer panel.
            string strList = "LayOut/Mask/List", strOps = "LayOut/OperationalPanel/", strPanel = "LayOut/Panel/ProgressPanel";
            // Reads the type 1 units at home on each call, so the waits below see repaired units
            // arrive.
            Func<int> rifles = () => LoginService.Instance.getArmyDescByType(1).soldier_num;
            try
            {
                pView.InitView();
                Assert.True(Session.Until(() => Row<RepairCenterRender>(pRoot, strList, "Rifleman") != null), "rows");
                GameObject pRifles = Row<RepairCenterRender>(pRoot, strList, "Rifleman");
                // Text_All is the number of damaged rifles before any are chosen.
                Assert.Equal("40", Txt(pRifles, "InfoPanel/Text_All"));
                pRifles.GetComponent<Button>().onClick.Invoke();
                Choose("BattleUnitRepairSelectView(Clone)", "MainPanel/okBtn", 9);
                Assert.True(Session.Until(() => Txt(pRoot, "LayOut/Panel/CostPanel/Panel/Text_CostValue") == "9"), "chosen");
                // Choosing 9 moves them from the 40 damaged into Text_Now, leaving 31.
                Assert.Equal(new[] { "31", "9" }, new[] { Txt(pRifles, "InfoPanel/Text_All"), Txt(pRifles, "InfoPanel/Text_Now") });
                // Half the build cost and time; at once, cash for the time plus one per started 100 missing.
                Assert.Equal(new[] { "4.50K", "2.25K", "0" }, new[] { 1, 2, 3 }.Select(i => Txt(pRoot, "LayOut/Panel/CostPanel/ResourcePanel/Button_Res" + i + "/Text")));
                // 9 rifles at 30 s each make the 270 s shown.
                Assert.Equal(DateUtil.getTimeStr(270), Txt(pRoot, strOps + "Button_Repair/Panel/Text"));
                Assert.Equal("5", Txt(pRoot, strOps + "Button_Instant/Panel/Text"));
                ulong nStone = Client.base_info.source1;
                int nRifles = rifles();
                Press(pRoot, strOps + "Button_Repair");
                Assert.True(Session.Until(() => Shown(pRoot, strPanel) && Shown(pRoot, "MaskBG")), "repair started");
                // The first resource is taken when the repair starts, 4500 here for 9 rifles.
                Assert.Equal(nStone - 4500, Client.base_info.source1);
                Assert.Equal(LM.getText("com@needHelp"), Txt(pRoot, strPanel + "/Button_Acc/Text"));
                // In an alliance the first press of the timer button asks for help and the label
                // turns into the speed-up text.
                Press(pRoot, strPanel + "/Button_Acc");
                Assert.True(Session.Until(() => HasOwnHelp(5) && Txt(pRoot, strPanel + "/Button_Acc/Text") == LM.getText("com@acc"), 5), "help asked");
                Assert.Null(QuickBuy());
                // The second press opens the quick buy, priced for the time left.
                Press(pRoot, strPanel + "/Button_Acc");
                // 270 s, away from a minute boundary: the two clocks may differ by a second.
                Assert.Equal(5, QuickBuy().finishPrice);
                int nCash = Client.base_info.cash;
                FinishWithCash();
                // Paying ends the repair: the quick buy and the timer close and the 9 rifles come
                // home.
                Assert.True(Session.Until(() => QuickBuy() == null && !Shown(pRoot, strPanel) && rifles() == nRifles + 9), "repaired");
                Assert.Equal(nCash - 5, Client.base_info.cash);

                // At once: one more rifle for the cash of its 30 s.
                Row<RepairCenterRender>(pRoot, strList, "Rifleman").GetComponent<Button>().onClick.Invoke();
                Choose("BattleUnitRepairSelectView(Clone)", "MainPanel/okBtn", 1);
                Press(pRoot, strOps + "Button_Instant");
                Assert.True(Session.Until(() => rifles() == nRifles + 10), "repaired at once");
                // 5 for the timed repair plus 1 for this instant one.
                Assert.Equal(nCash - 6, Client.base_info.cash);
                Press(pRoot, "Button_Back");
                // Back destroys the view, which then compares equal to null.
                Assert.True(Session.Until(() => pRoot == null), "closed");
            }
            finally
            {
                UnityEngine.Object.Destroy(pRoot);
                pSaved.Restore();
            }
        }

        // The defence system lists its units; a row's dialog builds 2 mines, sped up from the timer
        // with an owned item; on the repair tab a row's dialog picks 5 destroyed mines, repaired,
        // cancelled (half the cost back), repaired again, the speed-up asking the alliance first, then
        // paid in cash.
        [Fact]
        public void DefenceSystemBuildsAndRepairsUnitsWithSpeedUps()
        {
            Session.Start();
            Saved pSaved = new Saved();
            GameObject pRoot = DefenceSystemView.Create().gameObject;
            string strBuild = "LayOut/Build_Panel/Panel/Mask/List", strRepair = "LayOut/Repair_Panel/Mask/List", strPanel = "LayOut/ProgressPanel";
            string strOps = "LayOut/Repair_Panel/OperationalPanel/";
            DefenceSystemService pDefence = DefenceSystemService.GetInstance;
            try
            {
                pRoot.GetComponent<DefenceSystemView>().InitView();
                Assert.True(Session.Until(() => Row<DefenceSystemBuildRender>(pRoot, strBuild, "Minefield") != null), "build rows");
                GameObject pMines = Row<DefenceSystemBuildRender>(pRoot, strBuild, "Minefield");
                Assert.Equal("100", Txt(pMines, "InfoPanel/Text_All"));
                // Item 202 is counted before the build so its use can be checked.
                int nSpeedUps = PackService.GetInstance.GetItemNum(202);
                pMines.GetComponent<Button>().onClick.Invoke();
                Choose("BattleUnitSelectView(Clone)", "MainPanel/Button_Training", 2);
                // Picking 2 mines and pressing Button_Training starts the build and shows the
                // timer.
                Assert.True(Session.Until(() => Shown(pRoot, strPanel)), "build started");
                // A build cannot ask for help: the button speeds up at once.
                Assert.Equal(LM.getText("com@acc"), Txt(pRoot, strPanel + "/Button_Acc/Text"));
                Press(pRoot, strPanel + "/Button_Acc");
                // Uses an owned item from the quick buy instead of cash.
                UseFromQuickBuy("Speed-up 5 min");
                // The build finishes at once: 100 mines become 102 and the timer hides.
                Assert.True(Session.Until(() => QuickBuy() == null && !Shown(pRoot, strPanel) && Txt(pMines, "InfoPanel/Text_All") == "102"), "built");
                Assert.Equal(nSpeedUps - 1, PackService.GetInstance.GetItemNum(202));

                // A repair cancelled from the timer gives the units and half the cost (1,250 stone) back.
                Press(pRoot, "LayOut/ItemTab/Button_Repair");
                Assert.True(Session.Until(() => Row<DefenceSystemRepairRender>(pRoot, strRepair, "Minefield") != null), "repair rows");
                GameObject pBroken = Row<DefenceSystemRepairRender>(pRoot, strRepair, "Minefield");
                // 30 destroyed mines; the repair tab's header starts at 35 before any are chosen.
                Assert.Equal("30", Txt(pBroken, "InfoPanel/Text_All"));
                Assert.StartsWith("35/", Txt(pRoot, "LayOut/ItemTab/Button_Repair/Slider/Text"));
                pBroken.GetComponent<Button>().onClick.Invoke();
                Choose("BattleUnitRepairSelectView(Clone)", "MainPanel/okBtn", 5);
                Assert.True(Session.Until(() => Txt(pRoot, "LayOut/Repair_Panel/CostPanel/Text_CostValue") == "5"), "chosen");
                // The cost of repairing 5 mines, shown as 1.25K stone.
                Assert.Equal("1.25K", Txt(pRoot, "LayOut/Repair_Panel/CostPanel/ResourcePanel/Button_Res1/Text"));
                ulong nStone = Client.base_info.source1;
                Press(pRoot, strOps + "Button_Repair");
                // While the 5 mines are under repair the header counter drops from 35 to 30.
                Assert.True(Session.Until(() => Shown(pRoot, strPanel) && Txt(pRoot, "LayOut/ItemTab/Button_Repair/Slider/Text").StartsWith("30/")), "repair started");
                Assert.Equal(nStone - 1250, Client.base_info.source1);
                // Cancelled from the build tab's tactics page: the header and timer, shown on both tabs, follow.
                Press(pRoot, "LayOut/ItemTab/Button_Build");
                Press(pRoot, "LayOut/Build_Panel/Panel_TypeTab/Button_Tactics");
                // Button_Cancle is the cancel button of the shared timer panel, pressed while the
                // build tab's tactics page is showing.
                Press(pRoot, strPanel + "/Button_Cancle");
                Assert.True(Session.Until(() => !Shown(pRoot, strPanel) && Txt(pRoot, "LayOut/ItemTab/Button_Repair/Slider/Text").StartsWith("35/")), "cancelled");
                // Half of the 1250 comes back, so the net loss is 625.
                Assert.Equal(nStone - 625, Client.base_info.source1);
                Press(pRoot, "LayOut/ItemTab/Button_Repair");

                // The repair is started again from the repair tab.
                Press(pRoot, strOps + "Button_Repair");
                Assert.True(Session.Until(() => Shown(pRoot, strPanel)), "repair started again");
                Assert.Equal(LM.getText("com@needHelp"), Txt(pRoot, strPanel + "/Button_Acc/Text"));
                Press(pRoot, strPanel + "/Button_Acc");
                // Type 6 is the help request of a defence repair.
                Assert.True(Session.Until(() => HasOwnHelp(6), 5), "help asked");
                Assert.Null(QuickBuy());
                Press(pRoot, strPanel + "/Button_Acc");
                int nCash = Client.base_info.cash;
                Assert.Equal(3, QuickBuy().finishPrice);
                FinishWithCash();
                Assert.True(Session.Until(() => pDefence.GetProgressInfo() == null && !Shown(pRoot, strPanel)), "repaired");
                // The 102 mines after the build plus the 5 repaired make 107.
                Assert.Equal(107, pDefence.GetUnitCountByID(4));
                Assert.Equal(nCash - 3, Client.base_info.cash);
            }
            finally
            {
                UnityEngine.Object.Destroy(pRoot);
                pSaved.Restore();
            }
        }

        // The protected amount of each resource, titled with that resource; more information opens.
        [Fact]
        public void StorehouseShowsProtectionPerResource()
        {
            Session.Start();
            StorehouseView pView = StorehouseView.create();
            GameObject pRoot = pView.gameObject;
            try
            {
                // Setting data starts the draw; the storehouse at place 2 is level 2 in the seed.
                pView.data = BuildingService.instance.getBuildingVOByPos(2);
                Assert.True(Session.Until(() => Txt(pRoot, "ViewTopUI/nameTxt") == "Storehouse Lv.2", 3), "shown");
                string strList = "StorehouseInterface/ContentListMask/ContentList/RenderList/List/";
                string[] pRows = { "OneRender", "TwoRender", "ThreeRender", "FourRender", "FiveRender" };
                // Rows: food, wood, stone, ore, silver (resource ids 4, 2, 1, 3, 5); silver shows only at level 21.
                int[] pResources = { 4, 2, 1, 3, 5 }, pAmounts = { 20000, 20000, 10000, 10000, 2000 };
                for (int i = 0; i < pRows.Length; i++)
                {
                    // Even the hidden silver row gets its title and amount.
                    Assert.Equal(UserResourceUtil.GetResourceName(pResources[i]), Txt(pRoot, strList + pRows[i] + "/title"));
                    Assert.Equal(pAmounts[i].ToString("N0"), Txt(pRoot, strList + pRows[i] + "/NumTxt"));
                }
                // The silver row stays hidden at this level.
                Assert.False(Shown(pRoot, strList + "FiveRender"));
                Press(pRoot, "StorehouseInterface/MoreInformationBtn");
                // More information opens a common info view, which the test closes by destroying
                // it.
                Assert.NotNull(GameObject.Find("CommonInfoView(Clone)"));
                UnityEngine.Object.Destroy(GameObject.Find("CommonInfoView(Clone)"));
                Press(pRoot, "ViewTopUI/backBtn");
                Assert.True(Session.Until(() => pRoot == null), "closed");
            }
            finally
            {
                UnityEngine.Object.Destroy(pRoot);
            }
        }

        // The quarry's hourly growth (with the speed bonus), capacity and overall figures;
        // its "get" button opens the quick buy, whose stone crate adds to the player's stone; the level
        // table lists every quarry level.
        [Fact]
        public void QuarryShowsFiguresAndItsCrateAddsStone()
        {
            Session.Start();
            Saved pSaved = new Saved();
            QuarryView pView = QuarryView.create();
            MoreInformationView pTable = MoreInformationView.create();
            try
            {
                // The quarry at place 6 is shared by the view and the level table below.
                BuildingVO pQuarry = BuildingService.instance.getBuildingVOByPos(6);
                pView.data = pQuarry;
                GameObject pRoot = pView.gameObject;
                string strList = "QuarryInterface/ContentListMask/ContentList/RenderList/List/";
                Assert.True(Session.Until(() => Txt(pRoot, strList + "HourlyRender/NumTxt") != string.Empty, 3), "shown");
                // Level 2 grows 100 an hour; the speed bonus 12000 / 10000 makes it 120.
                Assert.Equal("120", Txt(pRoot, strList + "HourlyRender/NumTxt"));
                // Capacity and overall figures, formatted with thousands separators like the
                // screen.
                Assert.Equal(200000.ToString("N0"), Txt(pRoot, strList + "CapacityRender/NumTxt"));
                Assert.Equal(6000.ToString("N0"), Txt(pRoot, strList + "OverallRender/NumTxt"));

                ulong nStone = UserResourceUtil.GetResourceValue(1);
                int nCrates = PackService.GetInstance.GetItemNum(101);
                Press(pRoot, "QuarryInterface/Btn/GetBtn");
                // The get button opens a quick buy for resource 1, stone.
                Assert.Equal(1, QuickBuy().pQuickBuyData.nResourceID);
                UseFromQuickBuy("Stone Crate");
                // Using one crate adds 1000 stone and takes one crate from the pack.
                Assert.True(Session.Until(() => UserResourceUtil.GetResourceValue(1) == nStone + 1000), "stone added");
                Assert.Equal(nCrates - 1, PackService.GetInstance.GetItemNum(101));

                pTable.data = pQuarry;
                string strTable = "MoreInformation/mask/list";
                // The level table lists three quarry levels.
                Assert.True(Session.Until(() => pTable.transform.Find(strTable).GetComponentsInChildren<InformationRender>().Length == 3), "levels");
                Assert.Equal("Quarry Lv.2", Txt(pTable.gameObject, "MoreInformation/Head/Text"));
                // One frame runs before the row texts are read.
                Engine.Frame();
                Transform pLevel3 = pTable.transform.Find(strTable).GetComponentsInChildren<InformationRender>()[2].transform;
                // The third row is level 3: 150 an hour and capacity 15000.
                Assert.Equal(new[] { "3", "150", "15000" }, new[] { "Lv/LvTxt", "PerHour/PerHourTxt", "Capacity/CapacityTxt" }.Select(t => Txt(pLevel3.gameObject, t)));
                Press(pTable.gameObject, "MoreInformation/closeBtn");
                Assert.True(Session.Until(() => pTable == null), "table closed");
            }
            finally
            {
                // The view is destroyed through pView, and the table by name, in case it is still
                // open.
                UnityEngine.Object.Destroy(pView.gameObject);
                UnityEngine.Object.Destroy(GameObject.Find("MoreInformationView(Clone)"));
                pSaved.Restore();
            }
        }

        // The information center's figures and its level table; the data center's level table
        // over it, whose close brings the information center back.
        [Fact]
        public void InfoAndDataCentersShowTheirFiguresAndLevels()
        {
            Session.Start();
            InfoCenterView pInfo = InfoCenterView.create();
            GameObject pRoot = pInfo.gameObject;
            try
            {
                // The first building of type 7 is the information center.
                pInfo.data = BuildingService.instance.getBuildingListByType(7)[0];
                Assert.True(Session.Until(() => Txt(pRoot, "Panel/Panel/Panel_1/Text_2") != string.Empty, 3), "shown");
                // Its two benefits read 10% and 5%.
                Assert.Equal(new[] { LM.getPercentText("10"), LM.getPercentText("5") }, new[] { 1, 2 }.Select(i => Txt(pRoot, "Panel/Panel/Panel_" + i + "/Text_2")));
                Press(pRoot, "Panel/infoBtn");
                GameObject pTable = GameObject.Find("InfoCenterInfoView(Clone)");
                // Rows are the ARender children of a list, read again on each call because the
                // list fills over frames.
                Func<GameObject, string, Transform[]> rows = (pView, strList) => pView.transform.Find(strList).GetComponentsInChildren<ARender>().Select(r => r.transform).ToArray();
                string strList = "MoreInformation/mask/totalList/prisonDetailList";
                // The wait also requires the third row's level text, since rows can exist before
                // their texts are set.
                Assert.True(Session.Until(() => rows(pTable, strList).Length == 3 && Txt(rows(pTable, strList)[2].gameObject, "Lv/LvTxt") != string.Empty), "levels");
                Assert.Equal(new[] { "3", LM.getPercentText("15"), LM.getPercentText("30") },
                    new[] { "Lv/LvTxt", "Benefits_1/BenefitsTxt", "Benefits_2/BenefitsTxt" }.Select(t => Txt(rows(pTable, strList)[2].gameObject, t)));
                Press(pTable, "MoreInformation/closeBtn");
                Assert.True(Session.Until(() => pTable == null), "closed");

                DataCenterInfoView pData = DataCenterInfoView.create();
                // Opened over the information center, the data center hides it until it closes.
                pData.initView(BuildingService.instance.getBuildingListByType(8)[0], pRoot);
                Assert.False(pRoot.activeSelf);
                Assert.True(Session.Until(() => rows(pData.gameObject, "MoreInformation/Mask/list").Length == 3), "data center levels");
                // One frame runs before the first row is read.
                Engine.Frame();
                // The first row is level 1, 100 and 2%.
                Assert.Equal(new[] { "1", "100", "2%" }, new[] { "LvPanel/Text", "CdPanel/Text", "MsPanel/Text" }.Select(t => Txt(rows(pData.gameObject, "MoreInformation/Mask/list")[0].gameObject, t)));
                Press(pData.gameObject, "MoreInformation/closeBtn");
                Assert.True(Session.Until(() => pData == null && pRoot.activeSelf), "back to the information center");
            }
            finally
            {
                UnityEngine.Object.Destroy(pRoot);
                UnityEngine.Object.Destroy(GameObject.Find("DataCenterInfoView(Clone)"));
            }
        }

        // The seeded hurt monster stands on a place of its own and shows its life; its dialog shows it and
        // closes; its attack opens the troop screen, whose own choice, sent after the hurt warning, plays the
        // fight with both sides' damage numbers, then the monster shows again with its new life.
        [Fact]
        public void CityMonsterDialogAndFightShowDamageNumbers()
        {
            Session.Start();
            Saved pSaved = new Saved();
            // The first seeded inside monster is the hurt one; its pos ties the place, the scene
            // monster and the dialog together.
            InsideMonster pHurt = Client.building_info.inside_monster_info.inside_monster_list[0];
            // A place named "place" plus the position, with a BuildingArea whose placeID and
            // outside flag match the monster.
            GameObject pPlace = new GameObject("place" + pHurt.pos);
            CityMonsterView pDialog = CityMonsterView.create();
            pDialog.pos = pHurt.pos;
            try
            {
                BuildingArea pArea = pPlace.AddComponent<BuildingArea>();
                pArea.placeID = pHurt.pos;
                pArea.isOutside = true;
                GameObject pMonster = SceneFigure(pPlace.transform, "CityMonster");
                // The CityMonster component gets a tile renderer under the place.
                pMonster.AddComponent<CityMonster>().tile = ViewBuildUtil.GetOrAddChild(pPlace.transform, "tile").AddComponent<SpriteRenderer>();
                Slider pLife = pMonster.transform.Find("lifeBar").GetComponent<Slider>();
                // Seeded life is 60%, so the bar reads 0.6.
                Assert.True(Session.Until(() => pLife.value == 0.6f), "hurt monster shown");
                Assert.True(pMonster.activeSelf && Shown(pMonster, "sprite"));

                string strInfo = "Panel/mask/content/Panel/infoPanel/";
                Assert.Equal(LM.getText("com@attack:", "Warlord"), Txt(pDialog.gameObject, "Panel/nameTxt"));
                Assert.Equal(new[] { "Valen", "Warlord", LM.getText("com@hp:", "60%") },
                    new[] { "nameTxt1", "nameTxt2", "TProgressBar/lifeTxt" }.Select(t => Txt(pDialog.gameObject, strInfo + t)));
                // The boss award panel stays hidden for an ordinary monster.
                Assert.False(Shown(pDialog.gameObject, "Panel/mask/content/Panel/bossAwardPanel"));
                Press(pDialog.gameObject, "Panel/closeBtn");
                Assert.True(Session.Until(() => pDialog == null), "closed");
                // A fresh dialog is made for the attack, since the first one was closed.
                pDialog = CityMonsterView.create();
                pDialog.pos = pHurt.pos;
                // 10 of type 1 and 5 of type 2 at home; the names used below call them riflemen
                // and tanks.
                ArmyAtHome(1, 10, 2, 5);
                GameObject pTroops = ChooseTroops(pDialog.gameObject, "Panel/mask/content/btns/atkBtn1");
                Assert.Equal(SendTroopReasoinEnum.CITY_MF, BattleTroopSession.instance.reason);

                // 10 riflemen and 5 tanks strike 700; the monster's 800 against their defence of 300
                // (asked to confirm) kills 4 riflemen and 1 tank.
                Press(pTroops, "btns/Button");
                Assert.Equal(LM.getText("com@beHurtByMonster"), Txt(GameObject.Find("Alert"), "Text"));
                Press(GameObject.Find("Alert"), "OKBtn");
                // Three numbers: two unit losses and the damage dealt.
                Assert.True(Session.Until(() => Numbers("CityMonsterFight(Clone)").Count == 3, 5), "damage numbers");
                Assert.True(pTroops == null, "troop screen closed");
                Assert.Equal(new[] { "-1", "-4", "-700" }, Numbers("CityMonsterFight(Clone)"));
                // 10 - 4 = 6 riflemen and 5 - 1 = 4 tanks stay at home.
                Assert.Equal(new[] { 6, 4 }, new[] { 1, 2 }.Select(t => LoginService.Instance.getArmyDescByType(t).soldier_num));
                // The monster's sprite hides while the fight plays.
                Assert.False(Shown(pMonster, "sprite"));
                Assert.True(Session.Until(() => GameObject.Find("CityMonsterFight(Clone)") == null && Shown(pMonster, "sprite"), 4), "fight over");
                // 60% of 20000 is 12000; minus the 700 dealt this leaves 11300.
                Assert.Equal(11300 / 20000f, pLife.value);
            }
            finally
            {
                UnityEngine.Object.Destroy(pPlace);
                UnityEngine.Object.Destroy(GameObject.Find("CityMonsterView(Clone)"));
                pSaved.Restore();
            }
        }

        // A click on the boss of layer 1 opens its dialog (layer 1's awards, none before it; its ranking) and
        // the click effect; its attack opens the troop screen, whose own choice kills it: the fight plays
        // with its damage number and the death, gives the layer's silver and oil to the player's resources,
        // as the server has them, and brings the next layer.
        [Fact]
        public void CityBossDialogAndKillGiveTheLayersAwards()
        {
            Session.Start();
            Saved pSaved = new Saved();
            // Without a parent the boss figure is a root object named CityMonsterBoss.
            GameObject pBoss = SceneFigure(null, "CityMonsterBoss");
            try
            {
                pBoss.AddComponent<SpriteRenderer>();
                ViewBuildUtil.GetOrAddChild(pBoss.transform, "tile");
                CityMonsterBoss pScene = pBoss.AddComponent<CityMonsterBoss>();
                // The boss shows with a full life bar.
                Assert.True(Session.Until(() => Shown(pBoss, "sprite") && pBoss.transform.Find("lifeBar").GetComponent<Slider>().value == 1), "boss shown");
                // onClick is called directly, and the click effect appears under the boss.
                pScene.onClick();
                Assert.NotNull(pBoss.GetComponentInChildren<BgClickEffect>());
                GameObject pDialog = GameObject.Find("CityMonsterView(Clone)");
                string strAward = "Panel/mask/content/Panel/bossAwardPanel/";
                Assert.True(Session.Until(() => Txt(pDialog, "Panel/nameTxt") != string.Empty), "dialog");
                // There is no earlier layer, so the first award block is hidden.
                Assert.False(Shown(pDialog, strAward + "award1"));
                // Layer 1 gives 1000 silver and 500 oil; only two award renders are filled.
                Assert.Equal(new[] { LM.getText("com@sliverOut", 1000), LM.getText("com@fuelOut", 500) },
                    new[] { "a0", "a1" }.Select(a => Txt(pDialog, strAward + "award2/renders/" + a + "/Text")));
                Assert.False(Shown(pDialog, strAward + "award2/renders/a2"));
                // The ordinary attack button is hidden; the boss is attacked through bossBtn.
                Assert.False(Shown(pDialog, "Panel/mask/content/btns/atkBtn1"));
                Press(pDialog, strAward + "rankBtn");
                GameObject pRanking = GameObject.Find("RankingDetalView");
                Assert.Equal(RankingListConfProxy.GetInstance.GetRankingListVOByID(1).strName, Txt(pRanking, "Text_Title"));
                // Opening the ranking closes the boss dialog.
                Assert.True(Session.Until(() => pDialog == null), "dialog gone for the ranking");
                UnityEngine.Object.Destroy(pRanking);
                // A second click opens the dialog again for the attack.
                pScene.onClick();
                ArmyAtHome(2, 125);
                GameObject pTroops = ChooseTroops(GameObject.Find("CityMonsterView(Clone)"), "Panel/mask/content/btns/bossBtn");
                Assert.Equal(SendTroopReasoinEnum.CITY_MF_BOSS, BattleTroopSession.instance.reason);

                // 125 tanks strike 10,000, the boss's whole life; its attack of 100 passes no defence.
                ulong nSilver = Client.base_info.source5, nOil = Client.base_info.source4, nServerSilver = Server.base_info.source5;
                Press(pTroops, "btns/Button");
                Assert.True(Session.Until(() => Numbers("CityMonsterBossFight(Clone)").Count == 1, 4), "damage number");
                Assert.Equal(new[] { "-10000" }, Numbers("CityMonsterBossFight(Clone)"));
                Assert.Equal(new[] { nSilver + 1000, nOil + 500 }, new[] { Client.base_info.source5, Client.base_info.source4 });
                Assert.Equal(nServerSilver + 1000, Server.base_info.source5);
                // Killing the boss moves it to layer 2.
                Assert.Equal(2, CityMonsterService.instance.monsterBossData.layer);
                // The death shows as the monster's animation no longer looping.
                Assert.True(Session.Until(() => !GameObject.Find("CityMonsterBossFight(Clone)/monster/ani").GetComponent<RuntimeAni>().loop, 2), "dies");
                Assert.True(Session.Until(() => GameObject.Find("CityMonsterBossFight(Clone)") == null, 3), "fight over");
            }
            finally
            {
                UnityEngine.Object.Destroy(pBoss);
                UnityEngine.Object.Destroy(GameObject.Find("CityMonsterView(Clone)"));
                pSaved.Restore();
            }
        }

        // Speed-up rule: only a repair of a player in an alliance asks for help; otherwise the timer's
        // button opens the quick buy at once, priced by the time left.
        [Theory]
        [InlineData(false, ProgressType.RepairProgrss, false)]
        [InlineData(false, ProgressType.BuildProgress, true)]
        [InlineData(true, ProgressType.DefenceRepairProgress, false)]
        public void SpeedUpOpensQuickBuyUnlessARepairCanAskForHelp(bool bDefence, ProgressType eType, bool bInAlliance)
        {
            Session.Start();
            Saved pSaved = new Saved();
            // Each case opens either the defence system or the repair center, whichever owns that
            // progress type.
            GameObject pRoot = bDefence ? DefenceSystemView.Create().gameObject : RepairCenterView.Create().gameObject;
            try
            {
                if (bDefence) pRoot.GetComponent<DefenceSystemView>().InitView(); else pRoot.GetComponent<RepairCenterView>().InitView();
                if (!bInAlliance)
                {
                    // With no union data the player is outside an alliance, so a repair cannot ask
                    // for help.
                    LoginService.Instance.loginInfo.union_data = null;
                }
                ProgressPanel pPanel = pRoot.GetComponentInChildren<ProgressPanel>();
                // A 600 s progress beginning now; progress_inst 999 is a value the tests use only
                // here.
                ProgressInfo pProgress = new ProgressInfo { progress_inst = 999, type = eType, begin = (uint)LoginService.Instance.serverTime, totaltime = 600 };
                pPanel.SetProgressInfo(pProgress);
                Press(pPanel.gameObject, "Button_Acc");
                // The quick buy keeps the same progress object that the panel was given.
                Assert.Same(pProgress, QuickBuy().pQuickBuyData.pProgressInfo);
                // The prices in these tests fit one cash per started minute: 600 s gives 10, 270 s
                // gives 5 and 30 s gives 1.
                Assert.Equal(10, QuickBuy().finishPrice);
            }
            finally
            {
                UnityEngine.Object.Destroy(pRoot);
                pSaved.Restore();
            }
        }

        // A placeholder building (scene object under its building area) shows the building's short name; its
        // click blocks input through the start's BlockCanvas, flashes its sprites (then puts their colour back) and opens
        // the building's detail.
        [Fact]
        public void PlaceholderClickFlashesAndOpensDetail()
        {
            Session.Start();
            // A building area for place 11, with the children FakeBuilding looks up made by hand.
            GameObject pArea = new GameObject("CityTests.place11");
            pArea.AddComponent<BuildingArea>().placeID = 11;
            GameObject pFake = ViewBuildUtil.GetOrAddChild(pArea.transform, "FakeBuilding");
            ViewBuildUtil.AddText(pFake.transform, "Canvas/Panel/namePanel/nameTxt", string.Empty);
            ViewBuildUtil.GetOrAddChild(pFake.transform, "Canvas/Panel/unlock").AddComponent<Image>();
            pFake.transform.Find("Canvas").gameObject.AddComponent<GlobalCanvasDelegate>();
            SpriteRenderer pSprite = ViewBuildUtil.GetOrAddChild(pFake.transform, "building/sprite").AddComponent<SpriteRenderer>();
            FakeBuilding pBuilding = pFake.AddComponent<FakeBuilding>();
            // The building id matches the place, so the name and the detail come from building
            // 11's configuration.
            pBuilding.buildingID = 11;
            try
            {
                // One frame lets the placeholder set its name text.
                Engine.Frame();
                Assert.Equal(BuildConfProxy.instance.getBuildAdvancedVOByID(11).shortName, Txt(pFake, "Canvas/Panel/namePanel/nameTxt"));
                pBuilding.onClick();
                // The block panel is on right after the click.
                Assert.True(BlockCanvas.instance.transform.Find("Block").gameObject.activeSelf, "input blocked");
                // The click adds a FlashEffect to the building's sprite.
                Assert.NotNull(pSprite.GetComponent<FlashEffect>());
                Assert.True(Session.Until(() => GameObject.Find("BuildingDetailView(Clone)") != null, 3), "detail");
                Assert.Equal("Market Lv.1", Txt(GameObject.Find("BuildingDetailView(Clone)"), "topPanel/nameTxt"));
                // The block panel turns off again once the flash is over.
                Assert.True(Session.Until(() => !BlockCanvas.instance.transform.Find("Block").gameObject.activeSelf, 3), "flashed");
                Engine.Run(0.1f); // the colour is put back 0.31 s after the click
                Assert.Equal(Color.white, pSprite.color);
            }
            finally
            {
                UnityEngine.Object.Destroy(pArea);
                UnityEngine.Object.Destroy(GameObject.Find("BuildingDetailView(Clone)"));
                // The click records the selected building area, which is cleared so later tests
                // start with none.
                BuildingSession.instance.selectedBuildingArea = null;
                Engine.Frame();
            }
        }
    }
}
