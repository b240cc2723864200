using System.Collections.Generic;
using data;
using ProtoBuf;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Tutorials: the driver TutoManager runs the steps of conf/conf_tuto_c.xml and saves each
    /// finished one on the server; the start's checkers begin the side tutorials. The screens a step looks up
    /// open as the game opens them; one whose class the code lacks is an object named as its clone.
    /// </summary>
    public class TutoTests
    {
        static CUserData Client { get { return LoginService.Instance.loginInfo.home_user_data; } }

        static CUserData Server { get { return Session.Server.State.User; } }

        /// <summary>The parts of the player's data the steps read or the tests change, on both sides, and the
        /// objects a test makes; put back after the test (the saves in flight reach the server first). The log
        /// (errors) is kept meanwhile, to tell that the steps' mask and arrow followed their targets unharmed.</summary>
        sealed class Saved
        {
            readonly CUserData m_pServer, m_pClient;
            readonly List<GameObject> m_pMade = new List<GameObject>();
            readonly System.IO.TextWriter m_pConsole = System.Console.Error;
            readonly System.IO.StringWriter m_pLog = new System.IO.StringWriter();

            public Saved()
            {
                Session.Start();
                // The start's 701 checker runs once after login (the seeded command center is level 10):
                // let it finish first, its save reaching the server, so it does not start later in another test's way.
                BuildSuperWeaponTutoChecker pChecker = GameObject.Find("Main").GetComponent<BuildSuperWeaponTutoChecker>();
                Assert.True(Session.Until(() => !pChecker.enabled && Server.base_info.step_list.Contains(701), 3), "701 of the login done");
                m_pServer = Serializer.DeepClone(Server);
                m_pClient = Serializer.DeepClone(Client);
                System.Console.SetError(m_pLog);
            }

            public T Keep<T>(T pView) where T : Component
            {
                m_pMade.Add(pView.gameObject);
                return pView;
            }

            public void NoException()
            {
                Engine.Frame();
                Assert.DoesNotContain("Exception", m_pLog.ToString());
            }

            public GameObject Make(string strName, params string[] children)
            {
                GameObject pObject = new GameObject(strName);
                foreach (string strPath in children)
                {
                    ViewBuildUtil.GetOrAddChild(pObject.transform, strPath);
                }
                m_pMade.Add(pObject);
                return pObject;
            }

            /// <summary>Starts the driver at step first, as a checker starts it, and waits until it runs.</summary>
            public void Run(int first)
            {
                Make("TutoTests.Tuto").AddComponent<TutoManager>().startStep = first;
                Assert.True(On(first), "driver on " + first);
            }

            public void Restore()
            {
                System.Console.SetError(m_pConsole);
                m_pConsole.Write(m_pLog.ToString());
                foreach (GameObject pObject in m_pMade)
                {
                    UnityEngine.Object.Destroy(pObject);
                }
                Engine.Frame();
                Session.Until(() => Server.base_info.step == Client.base_info.step, 3);
                Put(m_pServer, Server);
                Put(m_pClient, Client);
                BattleTroopSession.instance.list.Clear();
            }

            static void Put(CUserData pFrom, CUserData pTo)
            {
                DBBaseInfo b = pTo.base_info, f = pFrom.base_info;
                b.step = f.step;
                b.step_list.Clear();
                b.step_list.AddRange(f.step_list);
                b.source1 = f.source1; b.source2 = f.source2; b.source3 = f.source3; b.source4 = f.source4; b.source5 = f.source5; b.cash = f.cash;
                pTo.army_info = pFrom.army_info;
                pTo.building_info = pFrom.building_info;
                pTo.progress_info = pFrom.progress_info;
                pTo.mission_info = pFrom.mission_info;
                pTo.pack_info = pFrom.pack_info;
            }
        }

        static bool On(int step)
        {
            return Session.Until(() => TutoManager.currentTutoID == step, 3);
        }

        /// <summary>The driver is still on step after a while (its condition does not hold).</summary>
        static bool Stays(int step)
        {
            return !Session.Until(() => TutoManager.currentTutoID != step, 0.3f);
        }

        /// <summary>The step's mask frames its target (at strPath, if given); returns it.</summary>
        static GameObject Framed(string strPath = null)
        {
            GameObject pTarget = null;
            Assert.True(Session.Until(() => (pTarget = GameObject.Find("ClickMask").GetComponent<FollowRect>().target) != null
                && (strPath == null || pTarget == GameObject.Find(strPath)), 3), "framed " + strPath);
            return pTarget;
        }

        static bool Saves(params int[] steps)
        {
            return Session.Until(() => Server.base_info.step == steps[steps.Length - 1]
                && new List<int>(steps).TrueForAll(Server.base_info.step_list.Contains), 3);
        }

        // The driver, added as the start adds it, resumes the main tutorial after the player's saved step,
        // keeps polling the step while its condition does not hold, then ends it, saves it on the server and in
        // the login data, and runs the next step of the config; the mask it made goes with it.
        [Fact]
        public void DriverResumesAfterSavedStepThenSavesEachDoneStepAndRunsTheNext()
        {
            Saved pSaved = new Saved();
            try
            {
                Client.base_info.step = 18;
                Assert.False(TutoConfigProxy.instance.isCompleteTuto);
                GameObject pMain = pSaved.Make("TutoTests.Main");
                pMain.AddComponent<TutoManager>();
                Assert.True(On(19), "resumed after the saved step");
                Assert.NotNull(pMain.GetComponent<Tuto19>());
                Assert.NotNull(GameObject.Find("ClickMask"));
                Assert.True(Stays(19));
                Assert.DoesNotContain(19, Server.base_info.step_list);

                pSaved.Make("ChooseBuildingView(Clone)", "mask/list");
                Assert.True(On(20));
                Assert.True(Saves(19), "step saved on the server");
                Assert.Null(pMain.GetComponent<Tuto19>());
                Assert.NotNull(pMain.GetComponent<Tuto20>());
                Assert.Equal(19, Client.base_info.step);
                Assert.Contains(19, Client.base_info.step_list);
            }
            finally
            {
                pSaved.Restore();
            }
            Assert.Equal(0, TutoManager.currentTutoID);
            Assert.Null(GameObject.Find("ClickMask"));
        }

        // A new player's main tutorial (saved step 0), started as the start starts it, shows each step's text in
        // its info panel; a click on the panel ends the step (saved on the server) and the next one runs.
        [Fact]
        public void NewPlayersTutorialShowsEachStepsTextAndGoesOnPastStep2()
        {
            Saved pSaved = new Saved();
            GameObject pMain = GameObject.Find("Main");
            try
            {
                Client.base_info.step = Server.base_info.step = 0;
                Client.base_info.step_list.Clear();
                Server.base_info.step_list.Clear();
                Assert.False(TutoConfigProxy.instance.isCompleteTuto);
                pMain.AddComponent<TutoManager>();
                foreach (int nStep in new[] { 2, 3, 4, 18 })
                {
                    Assert.True(On(nStep), "step " + nStep);
                    string strText = TutoConfigProxy.instance.getTutoVOByID(nStep).desc;
                    TutoInfoView pInfo = null;
                    Assert.True(Session.Until(() => (pInfo = UnityEngine.Object.FindObjectOfType<TutoInfoView>()) != null
                        && pInfo.transform.Find("Panel/Text").GetComponent<Text>().text == strText, 3), "text of " + nStep);
                    pInfo.transform.Find("Panel").GetComponent<Button>().onClick.Invoke();
                }
                Assert.True(On(19));
                Assert.True(Saves(2, 3, 4, 18));
            }
            finally
            {
                UnityEngine.Object.Destroy(pMain.GetComponent<TutoManager>());
                pSaved.Restore();
            }
        }

        // The start's checkers begin their side tutorial once the player's data calls for it and not before:
        // 701 when the command center is at level 10 and idle (it ran at login), 601 once tech 2110 is done and
        // no alert is open and the main tutorial is finished. A step with no class is saved at once, the
        // driver ends and the checker stops.
        [Fact]
        public void CheckersStartTheirTutorialOnlyWhenTheirConditionsHold()
        {
            Saved pSaved = new Saved();
            GameObject pMain = GameObject.Find("Main");
            BuildMissileTutoChecker pMissile = pMain.GetComponent<BuildMissileTutoChecker>();
            try
            {
                Assert.Contains(701, Client.base_info.step_list);
                int nDone = 401;

                // 701 again, on a checker of its own, as if not done: waits while the command center upgrades.
                Client.base_info.step_list.Remove(701);
                Server.base_info.step = Client.base_info.step = nDone;
                BuildingBaseInfo pCenter = BuildingService.instance.getBaseBuildings().Find(p => p.type == 1);
                BuildingBaseInfo pUpgrading = Serializer.DeepClone(pCenter);
                pUpgrading.status = 3;
                BuildingService.instance.updateBuilding(pUpgrading);
                GameObject pOther = pSaved.Make("TutoTests.Checker");
                pOther.AddComponent<BuildSuperWeaponTutoChecker>();
                Engine.Run(0.3f);
                Assert.DoesNotContain(701, Client.base_info.step_list);
                BuildingService.instance.updateBuilding(pCenter);
                Assert.True(Saves(701), "701 once the command center is idle");
                Assert.True(Session.Until(() => pOther.GetComponent<TutoManager>() == null && TutoManager.currentTutoID == 0, 3));

                // 601 on the start's checker.
                Engine.Run(0.3f);
                Assert.True(pMissile.enabled);
                Alert pAlert = Alert.Show(p => { }, "TutoTests");
                Client.building_info.reseach_info.id_list.Add(new ReaeachClassInfo { id = 2110 });
                Engine.Run(0.3f);
                pAlert.transform.Find("OKBtn").GetComponent<Button>().onClick.Invoke();
                Client.base_info.step = 23;
                Engine.Run(0.3f);
                Assert.DoesNotContain(601, Client.base_info.step_list);
                Client.base_info.step = nDone;
                Assert.True(Saves(601), "601 once tech 2110 is done");
                Assert.True(Session.Until(() => !pMissile.enabled && pMain.GetComponent<TutoManager>() == null, 3));
                Assert.Equal(0, TutoManager.currentTutoID);
            }
            finally
            {
                pSaved.Restore();
            }
        }

        // Steps that name building rows (level-1 id = type): 40 points at the academy (12) and 20 at the
        // repair center (29) in the building list, 21 frames the detail's build button and waits for a repair center
        // record (a new player has none), 22 for its construction to end; 24 points at the barracks (28) in the city.
        [Fact]
        public void BuildStepsFindTheirBuildingsByConfigId()
        {
            Saved pSaved = new Saved();
            try
            {
                GameObject pList = pSaved.Make("ChooseBuildingView(Clone)", "mask/list/academy", "mask/list/repair");
                pList.AddComponent<Canvas>();
                Transform pItems = pList.transform.Find("mask/list");
                pItems.Find("academy").gameObject.AddComponent<ARender>().data = new BuildingVO(null, BuildConfProxy.instance.getBuildAdvancedVOByID(12));
                pItems.Find("repair").gameObject.AddComponent<ARender>().data = new BuildingVO(null, BuildConfProxy.instance.getBuildAdvancedVOByID(29));
                GameObject pCamera = pSaved.Make("Main Camera");
                pCamera.tag = "MainCamera";
                pCamera.AddComponent<Camera>().orthographicSize = 3.8f;
                pCamera.AddComponent<MoveToBuilding>();
                pCamera.transform.position = new Vector3(0, 0, -10);
                GameObject pPlace = ViewBuildUtil.GetOrAddChild(pSaved.Make("City").transform, "place15");
                BuildingArea pArea = pPlace.AddComponent<BuildingArea>();
                pArea.building = pPlace.AddComponent<CityBuilding>();
                pArea.building.data = BuildingService.instance.getBuildingVOByPos(15);
                System.Func<GameObject, bool> points = o => Session.Until(() => GameObject.Find("ClickMask").GetComponent<FollowRect>().target == o, 3);
                foreach (int nStep in new[] { 40, 24 })
                {
                    pSaved.Run(nStep);
                    Assert.True(points(nStep == 40 ? pItems.Find("academy").gameObject : pPlace), "step " + nStep);
                    UnityEngine.Object.Destroy(GameObject.Find("TutoTests.Tuto"));
                    Engine.Frame();
                }

                Client.building_info.building_list.RemoveAll(p => p.type == 29);
                pSaved.Run(20);
                Assert.True(points(pItems.Find("repair").gameObject), "repair center chosen");
                pSaved.Keep(BuildingDetailView.create());
                Assert.True(On(21));
                // The code-built view's button is framed at once as a UI target, with the arrow and frame around it.
                Framed("BuildingDetailView(Clone)/topPanel/buildBtn2");
                Assert.True(Session.Until(() => GameObject.Find("TutoArrowView(Clone)/frame") != null, 1), "arrow and frame shown");
                Assert.True(Stays(21));
                BuildingService.instance.reqBuild(29, 11);
                Assert.True(On(22), "repair center record");
                Assert.True(Stays(22));
                ProgressService.instance.reqSpeedUp(ProgressService.instance.getProgressList().Find(p => p.param == "11").progress_inst, 0, 0);
                Assert.True(On(201), "construction done");
                Assert.True(Saves(20, 21, 22));
                pSaved.NoException();
            }
            finally
            {
                pSaved.Restore();
            }
        }

        // Quest guide: 14 waits for the quest screen, 15 for quest 2's reward to be taken (the server's
        // notice), 16 for the quest screen to close, 17 for a build indicator (placed above its building).
        [Fact]
        public void QuestGuideFollowsQuestScreenAndTakenReward()
        {
            Saved pSaved = new Saved();
            try
            {
                object pQuests = QuestService.instance;
                pSaved.Run(14);
                Assert.True(Stays(14));
                GameObject pView = pSaved.Make("BaseQuestView(Clone)");
                Assert.True(On(15));
                Assert.True(Stays(15));
                DBMissionData pMissions = Serializer.DeepClone(Client.mission_info);
                pMissions.base_got_mission.Add(2);
                CsInfo pNotice = new CsInfo { cmd = CmdID.RspNoticeMissionComplete, ext_info1 = new CsExtInfo1() };
                pNotice.ext_info1.rsp_notice_mission_complete = new CmdRspNoticeMissionComplete { mission_info = pMissions };
                Session.Server.Push(pNotice);
                Assert.True(On(16), "reward taken");
                Assert.True(Stays(16));
                UnityEngine.Object.Destroy(pView);
                Assert.True(On(17));
                Assert.True(Stays(17));
                GameObject pBuilding = pSaved.Make("TutoTests.Building");
                pBuilding.AddComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("TutoTests/building");
                BuildIndicator pIndicator = BuildIndicator.create();
                pIndicator.target = pBuilding;
                Assert.True(On(401));
                Assert.True(pIndicator.transform.position.y > pBuilding.transform.position.y, "indicator above the building");
                Assert.True(Saves(14, 15, 16, 17));
            }
            finally
            {
                pSaved.Restore();
            }
        }

        // Build steps: 39 (as 19) waits for the building list, 40 (as 20) for the building's details, 38
        // passes at once, 23 moves the camera to place 14, out of the player's reach, and waits for the hint.
        [Fact]
        public void BuildStepsFollowBuildScreensAndMoveCameraToPlace14()
        {
            Saved pSaved = new Saved();
            try
            {
                pSaved.Run(39);
                Assert.True(Stays(39));
                pSaved.Make("ChooseBuildingView(Clone)", "mask/list");
                Assert.True(On(40));
                Assert.True(Stays(40));
                GameObject pCamera = pSaved.Make("Main Camera");
                pCamera.tag = "MainCamera";
                pCamera.AddComponent<Camera>();
                MoveToBuilding pMove = pCamera.AddComponent<MoveToBuilding>();
                pCamera.transform.position = new Vector3(0, 0, -10);
                GameObject pPlace = ViewBuildUtil.GetOrAddChild(pSaved.Make("City").transform, "place14");
                pPlace.AddComponent<BuildingArea>().placeID = 14;
                pPlace.transform.position = new Vector3(1.2f, 0.6f, 0);
                pSaved.Keep(BuildingDetailView.create());
                Assert.True(On(23));
                Assert.True(Saves(39, 40, 38));
                Assert.True(Session.Until(() => Vector3.Distance(pCamera.transform.position, new Vector3(1.2f, 0.6f, -10)) < 0.01f, 3), "camera over place 14");
                Assert.False(pMove.canInterruputByUser);
                Assert.True(Stays(23));
            }
            finally
            {
                pSaved.Restore();
            }
        }

        // First troops: 24 waits for the factory, 25 for the unit screen, 26 (pointing at its training button)
        // for troops or a training, 27 for troops or the speed-up item screen, 28 (pointing at the 5-minute
        // speed-up's row) for troops, 29 for the factory to close.
        [Fact]
        public void TrainingStepsFollowFactoryScreensTrainingAndTroops()
        {
            Saved pSaved = new Saved();
            try
            {
                Client.army_info.army.Clear();
                pSaved.Run(24);
                Assert.True(Stays(24));
                GameObject pFactory = pSaved.Make("MilitaryFactoriesView(Clone)");
                Assert.True(On(25));
                Assert.True(Stays(25));
                // The factory's rifleman row opens its unit screen.
                BattleUnitBuildSession.GetInstance.CreateSession(BuildingService.instance.getBuildingListByType(28)[0], false);
                BattleUnitBuildSession.GetInstance.pActiveBattleUnit = BattleUnitProxy.instance.getUnitVOByID(1);
                BattleUnitSelectView.Create();
                Assert.True(On(26));
                Assert.True(Stays(26));
                Framed("BattleUnitSelectView(Clone)/MainPanel/Button_Training").GetComponent<Button>().onClick.Invoke();
                Assert.True(On(27), "training started");
                Assert.True(Stays(27));
                // The training's speed-up (on the progress bar) opens the speed-up items.
                ProgressInfo pTraining = ProgressService.instance.getProgressList().Find(p => p.type == ProgressType.TraningProgrss);
                new QuickBuyCommand().excute(new QuickBuyData { pProgressInfo = pTraining });
                pSaved.Keep(UnityEngine.Object.FindObjectOfType<QuickBuyItemView>());
                Assert.True(On(28));
                Assert.True(Stays(28));
                GameObject pUse = Framed();
                Assert.Equal("Speed-up 5 min", pUse.transform.parent.Find("nameTxt").GetComponent<Text>().text);
                pUse.GetComponent<Button>().onClick.Invoke();
                Assert.True(On(29), "troops at home");
                Assert.True(Stays(29));
                UnityEngine.Object.Destroy(pFactory);
                Assert.True(On(31));
                Assert.True(Saves(24, 25, 26, 27, 28, 29));
                pSaved.NoException();
            }
            finally
            {
                pSaved.Restore();
            }
        }

        // The monster at place 14: 31 waits for the monster screen, 32 (pointing at its attack) for the troop
        // screen, 33 clears the monster screen (again a second later) and waits for troops chosen (its auto
        // choice), 34 (pointing at go) for the rewards, 35 and 36 for the rewards to close with place 14 cleared.
        [Fact]
        public void MonsterStepsFollowAttackScreensTroopsAndClearedPlace()
        {
            Saved pSaved = new Saved();
            try
            {
                pSaved.Run(31);
                Assert.True(Stays(31));
                CityMonsterView.create().pos = 14;
                Assert.True(On(32));
                Assert.True(Stays(32));
                Framed("CityMonsterView(Clone)/Panel/mask/content/btns/atkBtn1").GetComponent<Button>().onClick.Invoke();
                Assert.True(On(33));
                pSaved.Keep(UnityEngine.Object.FindObjectOfType<BattleTroopView>());
                Assert.True(Session.Until(() => GameObject.Find("CityMonsterView(Clone)") == null, 1), "monster screen cleared");
                CityMonsterView.create().pos = 14;
                Assert.True(Session.Until(() => GameObject.Find("CityMonsterView(Clone)") == null, 3), "cleared again later");
                Assert.True(Stays(33));
                Client.army_info.army.Clear();
                Client.army_info.army.Add(new ArmyDesc { soldier_type = 1, soldier_num = 10 });
                Framed("BattleTroopView(Clone)/Panel/horBtns/autoBtn").GetComponent<Button>().onClick.Invoke();
                Assert.True(On(34), "troops chosen");
                Framed("BattleTroopView(Clone)/btns/Button");
                GameObject pAwards = pSaved.Make("ShowMonsterAwardListView(Clone)");
                Assert.True(On(35));
                Assert.True(Stays(35));
                UnityEngine.Object.Destroy(pAwards);
                Assert.True(Stays(35));
                CsInfo pKill = new CsInfo { cmd = CmdID.RspMonsterInsideAttack, ext_info1 = new CsExtInfo1() };
                pKill.ext_info1.rsp_monster_inside_attack = new CmdRspMonsterInsideAttack { inside_monster_info = new InsideMonster { pos = 14, monster_id = 2 } };
                Session.Server.Push(pKill);
                Assert.True(On(37), "place 14 cleared");
                Assert.True(Saves(31, 32, 33, 34, 35, 36));
                pSaved.NoException();
            }
            finally
            {
                pSaved.Restore();
            }
        }

        // The world-map step 401 centres the map, clears the open views, blocks the map's input and waits for
        // its hint to be clicked (202 and 301 clear the views the same way); across a scene load it frames the city.
        [Fact]
        public void WorldMapStepClearsViewsBlocksMapAndWaitsForHint()
        {
            Saved pSaved = new Saved();
            Position pMapPos = MoveToTile.pos;
            string strScene = Application.loadedLevelName;
            try
            {
                if (GameObject.FindGameObjectWithTag("KeyManager") == null)
                {
                    GameObject pKeys = pSaved.Make("KeyManager");
                    pKeys.tag = "KeyManager";
                    pKeys.AddComponent<KeyManager>();
                }
                GameObject pPopup = pSaved.Make("TutoTests.Popup");
                pPopup.AddComponent<DestroyWhenBackKey>();
                GameObject pWorld = pSaved.Make("GlobalWorld");
                pWorld.tag = "GlobalWorld";
                MouseListener pInput = pWorld.AddComponent<MouseListener>();
                pSaved.Make("MoveToTile").AddComponent<MoveToTile>();
                MoveToTile.pos = new Position { k = 9, x = 9, y = 9 };
                Engine.Frame();
                pSaved.Run(401);
                Assert.True(On(401));
                Assert.True(Session.Until(() => pPopup == null && !pInput.enabled, 1), "views cleared, map blocked");
                Position pHome = LoginService.Instance.userPosition;
                Assert.Equal(new[] { pHome.k, pHome.x, pHome.y }, new[] { MoveToTile.pos.k, MoveToTile.pos.x, MoveToTile.pos.y });
                Assert.True(Stays(401));

                // The map loads (as the driver is kept, on the start's object): the step's mask and arrow stay and frame
                // the player's city on the new map.
                UnityEngine.Object.DontDestroyOnLoad(GameObject.Find("TutoTests.Tuto"));
                Application.LoadLevel("BattleScene");
                Engine.Frame();
                GameObject pCamera = pSaved.Make("Main Camera");
                pCamera.tag = "MainCamera";
                pCamera.AddComponent<Camera>();
                pCamera.AddComponent<MoveToBuilding>();
                pWorld = pSaved.Make("GlobalWorld", "city/BuildingLV", "city/sprite", "city/Canvas", "city/status");
                pWorld.tag = "GlobalWorld";
                pWorld.AddComponent<MouseListener>();
                pWorld.transform.Find("city/BuildingLV").gameObject.AddComponent<BuildingLV>().gameObject.AddComponent<SpriteRenderer>();
                BattleObjectCity pCity = pWorld.transform.Find("city").gameObject.AddComponent<BattleObjectCity>();
                pCity.enabled = false; // the step needs only its data, not its name and badges
                pCity.data = new MapCityNode { id = LoginService.Instance.userID };
                Assert.Same(pCity.gameObject, Framed());
                Assert.True(Session.Until(() => GameObject.Find("TutoArrowView(Clone)/frame") != null, 1), "arrow and frame shown");
                pSaved.NoException();
            }
            finally
            {
                pSaved.Restore();
                MoveToTile.pos = pMapPos;
                Application.LoadLevel(strScene);
                Engine.Frame();
            }
        }
    }
}
