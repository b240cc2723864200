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
    /// <summary>Issue 11 (area I): prison, super weapons, repair, defence, storehouse, quarry, items.</summary>
    public class CityTests
    {
        static CUserData Client { get { return LoginService.Instance.loginInfo.home_user_data; } }

        static CUserData Server { get { return Session.Server.State.User; } }

        /// <summary>The city parts of the player's data on both sides, put back after a test.</summary>
        sealed class Saved
        {
            readonly CUserData m_pServer = Serializer.DeepClone(Server), m_pClient = Serializer.DeepClone(Client);
            readonly DBUnionData m_pUnion = LoginService.Instance.loginInfo.union_data;
            readonly UnionHelpInfo[] m_pServerHelp = Session.Server.State.Union.help_list.ToArray(), m_pClientHelp = LoginService.Instance.loginInfo.union_data.help_list.ToArray();

            public void Restore()
            {
                Put(m_pServer, Server);
                Put(m_pClient, Client);
                Session.Server.State.Union.help_list.Clear();
                Session.Server.State.Union.help_list.AddRange(m_pServerHelp);
                LoginService.Instance.loginInfo.union_data = m_pUnion;
                m_pUnion.help_list.Clear();
                m_pUnion.help_list.AddRange(m_pClientHelp);
                UnityEngine.Object.Destroy(GameObject.Find("QuickBuyItemView(Clone)"));
                UnityEngine.Object.Destroy(GameObject.Find("Alert"));
                Engine.Frame();
            }

            static void Put(CUserData pFrom, CUserData pTo)
            {
                DBBaseInfo b = pTo.base_info, f = pFrom.base_info;
                b.source1 = f.source1; b.source2 = f.source2; b.source3 = f.source3; b.source4 = f.source4; b.source5 = f.source5; b.cash = f.cash;
                pTo.army_info = pFrom.army_info;
                pTo.building_info = pFrom.building_info;
                pTo.defence_info = pFrom.defence_info;
                pTo.tactics_missile = pFrom.tactics_missile;
                pTo.pack_info = pFrom.pack_info;
                pTo.progress_info = pFrom.progress_info;
                pTo.prision = pFrom.prision;
                pTo.hero_change_info = pFrom.hero_change_info;
                pTo.hero_info.status = pFrom.hero_info.status;
                pTo.hero_info.status_time = pFrom.hero_info.status_time;
            }
        }

        static string Txt(GameObject pRoot, string strPath)
        {
            return pRoot.transform.Find(strPath).GetComponent<Text>().text;
        }

        /// <summary>A progress panel with the children ProgressPanel looks up, and its speed-up label.</summary>
        static T MakePanel<T>() where T : ProgressPanel
        {
            GameObject pObject = new GameObject(typeof(T).Name);
            ViewBuildUtil.AddSlider(pObject.transform, "Slider", 0, 1, 0);
            ViewBuildUtil.AddText(pObject.transform, "Slider/Text_Notice", string.Empty).gameObject.AddComponent<SwitchNoticeBarScript>();
            ViewBuildUtil.AddText(pObject.transform, "Slider/Text_Time", string.Empty);
            T pPanel = pObject.AddComponent<T>();
            pPanel.pButtonText = ViewBuildUtil.AddText(pObject.transform, "AccBtn/Text", string.Empty);
            return pPanel;
        }

        static QuickBuyItemView QuickBuy()
        {
            GameObject pView = GameObject.Find("QuickBuyItemView(Clone)");
            return pView == null ? null : pView.GetComponent<QuickBuyItemView>();
        }

        /// <summary>Clicks the quick buy row of the named item (rows draw on the next frame).</summary>
        static void UseFromQuickBuy(string strItem)
        {
            Engine.Frame();
            QuickBuyItemRender pRow = QuickBuy().GetComponentsInChildren<QuickBuyItemRender>().First(r => Txt(r.gameObject, "nameTxt") == strItem);
            pRow.transform.Find("Button").GetComponent<Button>().onClick.Invoke();
        }

        static void FinishWithCash()
        {
            QuickBuy().transform.Find("LayOut/Panel/CashBtn").GetComponent<Button>().onClick.Invoke();
        }

        static bool HasOwnHelp(int nType)
        {
            return LoginService.Instance.loginInfo.union_data.help_list.Exists(p => p.type == nType && p.uin == LoginService.Instance.userID);
        }

        static DBPrisonInfo Prisoner(int nUser, int nHero, int nRelease)
        {
            return new DBPrisonInfo { user = nUser, hero_id = nHero, release_time = nRelease, status_last_time = 3600 };
        }

        // I8: a release and a kill through the service, then pushes that add, replace and add again.
        [Fact]
        public void PrisonerReleasedAndKilledAndPushMergedIntoLoginData()
        {
            Session.Start();
            Saved pSaved = new Saved();
            string[] pEvents = { HackBaseService.RELEASE_HERO, HackBaseService.KILL_HERO, HackBaseService.PRISON_CHANGE };
            List<string> pHeard = new List<string>();
            Action<TEvent> onEvent = e => pHeard.Add(e.name);
            HackBaseService pService = HackBaseService.GetInstance;
            Array.ForEach(pEvents, n => pService.AddEventListener(n, onEvent));
            Func<string, int> count = n => pHeard.Count(h => h == n);
            try
            {
                Assert.Equal(new[] { 10010, 10011 }, Client.prision.hero_list_.Select(p => p.user));
                pService.reqReleaseHero(10010);
                Assert.True(Session.Until(() => count(HackBaseService.RELEASE_HERO) == 1), "released");
                Assert.Equal(new[] { 10011 }, Client.prision.hero_list_.Select(p => p.user));
                pService.reqKillHero(10011);
                Assert.True(Session.Until(() => count(HackBaseService.KILL_HERO) == 1), "killed");
                Assert.Empty(Client.prision.hero_list_);
                // The killer keeps the prison's bonus.
                Assert.Equal(Server.prision.buff_end_time, Client.prision.buff_end_time);
                Assert.Equal(10, Client.prision.up_percent);

                int nNow = LoginService.Instance.serverTime;
                Session.Server.Push(GameServer.GameHandlers.CityPrisonChangeNotice(Session.Server.State,
                    new List<DBPrisonInfo> { Prisoner(10010, 21, nNow + 100), Prisoner(10011, 22, nNow + 200) }));
                Assert.True(Session.Until(() => count(HackBaseService.PRISON_CHANGE) == 3), "first push");
                Session.Server.Push(GameServer.GameHandlers.CityPrisonChangeNotice(Session.Server.State,
                    new List<DBPrisonInfo> { Prisoner(10010, 21, nNow + 900), Prisoner(10012, 23, nNow + 300) }));
                Assert.True(Session.Until(() => count(HackBaseService.PRISON_CHANGE) == 4), "second push");
                Assert.Equal(new[] { "10010:" + (nNow + 900), "10011:" + (nNow + 200), "10012:" + (nNow + 300) },
                    Client.prision.hero_list_.Select(p => p.user + ":" + p.release_time).OrderBy(s => s));
            }
            finally
            {
                Array.ForEach(pEvents, n => pService.RemoveEventListener(n, onEvent));
                pSaved.Restore();
            }
        }

        // I10: name, description with the research bonus, costs, build time with the build-speed bonus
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
                foreach (int[] pBuff in new[] { new[] { 41, 500 }, new[] { 42, 600 }, new[] { 44, 5000 }, new[] { 61, nSpeedBonus } })
                {
                    Client.hero_change_info.buf_list.Add(new BufStatusInfo { func = pBuff[0], value = pBuff[1] });
                }
                SWAdvancedVO pVO = new SWAdvancedVO(nType);
                Assert.Equal(strName, pVO.name);
                Assert.Equal(strDesc, pVO.desc);
                Assert.Equal(new List<int> { 10000, 10000, 5000, 5000, 1000 }, pVO.needSource);
                Assert.Equal(nRealTime, pVO.realCostTime);
                Assert.True(pVO.fillSource);
                Assert.Equal(nCash, pVO.noSourceCost);
                // 600 silver short: six more cash (one per 100).
                Client.base_info.source5 = 400;
                Assert.False(pVO.fillSource);
                Assert.Equal(nCash + 6, pVO.noSourceCost);
            }
            finally
            {
                pSaved.Restore();
            }
        }

        // I1/I3: damaged units repaired over time (the panel's speed-up first asks the alliance, then buys
        // with cash) and at once; the repair cost and cap.
        [Fact]
        public void RepairCenterRepairsUnitsAndSpeedsUpByHelpThenCash()
        {
            Session.Start();
            Saved pSaved = new Saved();
            BattleUnitRepairSession pSession = BattleUnitRepairSession.GetInstance;
            RepairCenterProgressPanel pPanel = MakePanel<RepairCenterProgressPanel>();
            try
            {
                MilitaryTroopService pTroops = MilitaryTroopService.GetInstance;
                pSession.CreateSession(BuildingService.instance.getBuildingListByType(29)[0], false);
                RepairUnitVO pRifles = pSession.pRepairUnitList.Find(p => p.nUnitID == 1);
                pSession.SetSelectCount(pRifles, 99);
                Assert.Equal(40, pSession.nTotalSelectCount);
                pSession.SetSelectCount(pRifles, 9);
                // Half the build cost and time; at once, cash for the time plus one per started 100 missing.
                Assert.Equal(new ulong[] { 4500, 2250, 0, 0, 0 }, new[] { 1, 2, 3, 4, 5 }.Select(pSession.GetTotalResourceCostByResID));
                Assert.Equal(270, pSession.nTotalTrainingTimeWithRate);
                Assert.Equal(5, pSession.nTotalInstantPrice);
                ulong nHave = Client.base_info.source2;
                Client.base_info.source2 = 2000;
                Assert.Equal(8, pSession.nTotalInstantPrice);
                Client.base_info.source2 = nHave;
                ulong nStone = Client.base_info.source1 - pSession.GetTotalResourceCostByResID(1), nWood = Client.base_info.source2 - pSession.GetTotalResourceCostByResID(2);
                int nWaiting = pTroops.GetALLRepairableUnitCount(), nRifles = LoginService.Instance.getArmyDescByType(1).soldier_num;
                pTroops.RepairUnit(false);
                Assert.True(Session.Until(() => pTroops.GetRepairingProgressInfo() != null), "repair started");
                Assert.Equal(new[] { nStone, nWood }, new[] { Client.base_info.source1, Client.base_info.source2 });
                Assert.Equal(nWaiting - 9, pTroops.GetALLRepairableUnitCount());

                pPanel.SetProgressInfo(pTroops.GetRepairingProgressInfo());
                Assert.Equal(LM.getText("com@needHelp"), pPanel.pButtonText.text);
                pPanel.AccBtnClick();
                Assert.True(Session.Until(() => HasOwnHelp(5) && pPanel.pButtonText.text == LM.getText("com@acc"), 5), "help asked");
                Assert.Null(QuickBuy());
                pPanel.AccBtnClick();
                // 270 s, away from a minute boundary: the two clocks may differ by a second.
                Assert.Equal(5, QuickBuy().finishPrice);
                int nCash = Client.base_info.cash;
                FinishWithCash();
                Assert.True(Session.Until(() => pTroops.GetRepairingProgressInfo() == null && QuickBuy() == null && !pPanel.gameObject.activeSelf), "repaired");
                Assert.Equal(nCash - 5, Client.base_info.cash);
                Assert.Equal(nRifles + 9, LoginService.Instance.getArmyDescByType(1).soldier_num);
                Assert.Empty(Client.building_info.hospital_info.repear_army);

                // At once: the unit is back now, for the cash of its 30 s.
                pSession.SetSelectCount(pSession.pRepairUnitList.Find(p => p.nUnitID == 1), 1);
                pTroops.RepairUnit(true);
                Assert.True(Session.Until(() => LoginService.Instance.getArmyDescByType(1).soldier_num == nRifles + 10), "repaired at once");
                Assert.Equal(nCash - 6, Client.base_info.cash);
            }
            finally
            {
                UnityEngine.Object.Destroy(pPanel.gameObject);
                pSession.Dispose();
                pSaved.Restore();
            }
        }

        // I2/I3: defence units built and sped up with an owned item; destroyed ones
        // repaired (cancel, then again), the speed-up asking the alliance first, then paid in cash.
        [Fact]
        public void DefenceSystemBuildsAndRepairsUnitsWithSpeedUps()
        {
            Session.Start();
            Saved pSaved = new Saved();
            DefenceSystemService pDefence = DefenceSystemService.GetInstance;
            BattleUnitRepairSession pRepair = BattleUnitRepairSession.GetInstance;
            DefenceSystemProgressPanel pPanel = MakePanel<DefenceSystemProgressPanel>();
            try
            {
                BuildingVO pBuilding = BuildingService.instance.getBuildingListByType(10)[0];
                int nMines = pDefence.GetUnitCountByID(4), nSpeedUps = PackService.GetInstance.GetItemNum(202);
                pDefence.BuildUnit(4, 2, false);
                Assert.True(Session.Until(() => pDefence.GetProgressInfo() != null), "build started");
                Assert.Equal(nMines, pDefence.GetUnitCountByID(4));
                pPanel.SetProgressInfo(pDefence.GetProgressInfo());
                // A build cannot ask for help: the button speeds up at once.
                Assert.Equal(LM.getText("com@acc"), pPanel.pButtonText.text);
                pPanel.AccBtnClick();
                UseFromQuickBuy("Speed-up 5 min");
                Assert.True(Session.Until(() => pDefence.GetProgressInfo() == null && QuickBuy() == null), "built");
                Assert.Equal(nMines + 2, pDefence.GetUnitCountByID(4));
                Assert.Equal(nSpeedUps - 1, PackService.GetInstance.GetItemNum(202));

                // A repair cancelled from the panel gives the units and half the cost (1,250 stone) back.
                int nDestroyed = pDefence.GetALLRepairableUnitCount();
                ulong nStone = Client.base_info.source1;
                pRepair.CreateSession(pBuilding, true);
                pRepair.SetSelectCount(pRepair.pRepairUnitList.Find(p => p.nUnitID == 4), 5);
                pDefence.RepairUnit(false);
                Assert.True(Session.Until(() => pDefence.GetProgressInfo() != null), "repair started");
                Assert.Equal(nDestroyed - 5, pDefence.GetALLRepairableUnitCount());
                Assert.Equal(nStone - 1250, Client.base_info.source1);
                pPanel.SetProgressInfo(pDefence.GetProgressInfo());
                pPanel.CancleBtnClick();
                Assert.True(Session.Until(() => pDefence.GetProgressInfo() == null && pDefence.GetALLRepairableUnitCount() == nDestroyed && !pPanel.gameObject.activeSelf), "cancelled");
                Assert.Equal(nStone - 625, Client.base_info.source1);

                pDefence.RepairUnit(false);
                Assert.True(Session.Until(() => pDefence.GetProgressInfo() != null), "repair started again");
                pPanel.SetProgressInfo(pDefence.GetProgressInfo());
                Assert.Equal(LM.getText("com@needHelp"), pPanel.pButtonText.text);
                pPanel.AccBtnClick();
                Assert.True(Session.Until(() => HasOwnHelp(6), 5), "help asked");
                Assert.Null(QuickBuy());
                pPanel.AccBtnClick();
                int nCash = Client.base_info.cash;
                Assert.Equal(3, QuickBuy().finishPrice);
                FinishWithCash();
                Assert.True(Session.Until(() => pDefence.GetProgressInfo() == null && !pPanel.gameObject.activeSelf), "repaired");
                Assert.Equal(nMines + 7, pDefence.GetUnitCountByID(4));
                Assert.Equal(nCash - 3, Client.base_info.cash);
            }
            finally
            {
                UnityEngine.Object.Destroy(pPanel.gameObject);
                pRepair.Dispose();
                pSaved.Restore();
            }
        }

        // I4: the protected amount of each resource, titled with that resource.
        [Fact]
        public void StorehouseShowsProtectionPerResource()
        {
            Session.Start();
            Saved pSaved = new Saved();
            GameObject pRoot = new GameObject("StorehouseView");
            try
            {
                string strList = "StorehouseInterface/ContentListMask/ContentList/RenderList/List/";
                string[] pRows = { "OneRender", "TwoRender", "ThreeRender", "FourRender", "FiveRender" };
                foreach (string strPath in pRows.SelectMany(r => new[] { strList + r + "/title", strList + r + "/NumTxt" })
                    .Concat(new[] { "StorehouseInterface/ContentListMask/ContentList/DetailTxt", "ViewTopUI/nameTxt" }))
                {
                    ViewBuildUtil.AddText(pRoot.transform, strPath, string.Empty);
                }
                ViewBuildUtil.GetOrAddChild(pRoot.transform, "BuildingHeadView").AddComponent<BuildingHeadView>();
                pRoot.AddComponent<StorehouseView>().data = BuildingService.instance.getBuildingVOByPos(2);
                Assert.True(Session.Until(() => Txt(pRoot, "ViewTopUI/nameTxt") == "Storehouse Lv.2", 3), "shown");
                // Rows: food, wood, stone, ore, silver (resource ids 4, 2, 1, 3, 5); silver shows only at level 21.
                int[] pResources = { 4, 2, 1, 3, 5 }, pAmounts = { 20000, 20000, 10000, 10000, 2000 };
                for (int i = 0; i < pRows.Length; i++)
                {
                    Assert.Equal(UserResourceUtil.GetResourceName(pResources[i]), Txt(pRoot, strList + pRows[i] + "/title"));
                    Assert.Equal(pAmounts[i].ToString("N0"), Txt(pRoot, strList + pRows[i] + "/NumTxt"));
                }
                Assert.False(pRoot.transform.Find(strList + "FiveRender").gameObject.activeSelf);
            }
            finally
            {
                UnityEngine.Object.Destroy(pRoot);
                pSaved.Restore();
            }
        }

        // I5 and item use: the quarry's hourly growth (with the speed bonus), capacity and overall figures;
        // its "get" button opens the quick buy, whose stone crate adds to the player's stone.
        [Fact]
        public void QuarryShowsFiguresAndItsCrateAddsStone()
        {
            Session.Start();
            Saved pSaved = new Saved();
            GameObject pRoot = new GameObject("QuarryView");
            try
            {
                string strList = "QuarryInterface/ContentListMask/ContentList/RenderList/List/";
                foreach (string strPath in new[] { "HourlyRender", "CapacityRender", "OverallRender" }.SelectMany(r => new[] { strList + r + "/title", strList + r + "/NumTxt" })
                    .Concat(new[] { "QuarryInterface/ContentListMask/ContentList/Panel/DetailTxt", "QuarryInterface/Btn/GetBtn/Text", "ViewTopUI/nameTxt" }))
                {
                    ViewBuildUtil.AddText(pRoot.transform, strPath, string.Empty);
                }
                ViewBuildUtil.GetOrAddChild(pRoot.transform, "BuildingHeadView").AddComponent<BuildingHeadView>();
                QuarryView pView = pRoot.AddComponent<QuarryView>();
                pView.data = BuildingService.instance.getBuildingVOByPos(6);
                Assert.True(Session.Until(() => Txt(pRoot, strList + "HourlyRender/NumTxt") != string.Empty, 3), "shown");
                // Level 2 grows 100 an hour; the speed bonus 12000 / 10000 makes it 120.
                Assert.Equal("120", Txt(pRoot, strList + "HourlyRender/NumTxt"));
                Assert.Equal(200000.ToString("N0"), Txt(pRoot, strList + "CapacityRender/NumTxt"));
                Assert.Equal(6000.ToString("N0"), Txt(pRoot, strList + "OverallRender/NumTxt"));

                ulong nStone = UserResourceUtil.GetResourceValue(1);
                int nCrates = PackService.GetInstance.GetItemNum(101);
                pView.getResourceBtn();
                Assert.Equal(1, QuickBuy().pQuickBuyData.nResourceID);
                UseFromQuickBuy("Stone Crate");
                Assert.True(Session.Until(() => UserResourceUtil.GetResourceValue(1) == nStone + 1000), "stone added");
                Assert.Equal(nCrates - 1, PackService.GetInstance.GetItemNum(101));
            }
            finally
            {
                UnityEngine.Object.Destroy(pRoot);
                pSaved.Restore();
            }
        }

        // Speed-up rule: only a repair of a player in an alliance asks for help; otherwise the quick buy
        // opens for the timer at once, priced by the time left.
        [Theory]
        [InlineData(false, ProgressType.RepairProgrss, false)]
        [InlineData(false, ProgressType.BuildProgress, true)]
        [InlineData(true, ProgressType.DefenceRepairProgress, false)]
        public void SpeedUpOpensQuickBuyUnlessARepairCanAskForHelp(bool bDefence, ProgressType eType, bool bInAlliance)
        {
            Session.Start();
            Saved pSaved = new Saved();
            ProgressPanel pPanel = bDefence ? (ProgressPanel)MakePanel<DefenceSystemProgressPanel>() : MakePanel<RepairCenterProgressPanel>();
            try
            {
                if (!bInAlliance)
                {
                    LoginService.Instance.loginInfo.union_data = null;
                }
                ProgressInfo pProgress = new ProgressInfo { progress_inst = 999, type = eType, begin = (uint)LoginService.Instance.serverTime, totaltime = 600 };
                pPanel.SetProgressInfo(pProgress);
                pPanel.AccBtnClick();
                Assert.Same(pProgress, QuickBuy().pQuickBuyData.pProgressInfo);
                Assert.Equal(10, QuickBuy().finishPrice);
            }
            finally
            {
                UnityEngine.Object.Destroy(pPanel.gameObject);
                pSaved.Restore();
            }
        }

        // I15: a placeholder building (scene object under its building area) shows the building's short name; its
        // click blocks input through the start's BlockCanvas, flashes its sprites and opens the building's detail.
        [Fact]
        public void PlaceholderClickFlashesAndOpensDetail()
        {
            Session.Start();
            GameObject pArea = new GameObject("CityTests.place11");
            pArea.AddComponent<BuildingArea>().placeID = 11;
            GameObject pFake = ViewBuildUtil.GetOrAddChild(pArea.transform, "FakeBuilding");
            ViewBuildUtil.AddText(pFake.transform, "Canvas/Panel/namePanel/nameTxt", string.Empty);
            ViewBuildUtil.GetOrAddChild(pFake.transform, "Canvas/Panel/unlock").AddComponent<Image>();
            pFake.transform.Find("Canvas").gameObject.AddComponent<GlobalCanvasDelegate>();
            SpriteRenderer pSprite = ViewBuildUtil.GetOrAddChild(pFake.transform, "building/sprite").AddComponent<SpriteRenderer>();
            FakeBuilding pBuilding = pFake.AddComponent<FakeBuilding>();
            pBuilding.buildingID = 11;
            try
            {
                Engine.Frame();
                Assert.Equal(BuildConfProxy.instance.getBuildAdvancedVOByID(11).shortName, Txt(pFake, "Canvas/Panel/namePanel/nameTxt"));
                pBuilding.onClick();
                Assert.True(BlockCanvas.instance.transform.Find("Block").gameObject.activeSelf, "input blocked");
                Assert.NotNull(pSprite.GetComponent<FlashEffect>());
                Assert.True(Session.Until(() => GameObject.Find("BuildingDetailView(Clone)") != null, 3), "detail");
                Assert.Equal("Market Lv.1", Txt(GameObject.Find("BuildingDetailView(Clone)"), "topPanel/nameTxt"));
                Assert.True(Session.Until(() => pSprite.color == Color.gray && !BlockCanvas.instance.transform.Find("Block").gameObject.activeSelf, 3), "flashed");
            }
            finally
            {
                UnityEngine.Object.Destroy(pArea);
                UnityEngine.Object.Destroy(GameObject.Find("BuildingDetailView(Clone)"));
                BuildingSession.instance.selectedBuildingArea = null;
                Engine.Frame();
            }
        }
    }
}
