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
    /// <summary>Issue 12 (area J): troop dispatch, missile launch, the starting hero, march labels, march times;
    /// and the auto-choose rules of the troop screen. Seed: city at K1 (120, 140), command center 10 (4 troops of
    /// 10,000 men, 5 corps), data center 1 (+100 men, +2.5 % speed), 500 riflemen, 300 tanks (speed 80),
    /// 120 gunships (speed 120), hero 1 (cap 500), 20 missiles; city 10011 (not allied) at (132, 131), 15 tiles away.</summary>
    public class WorldTests
    {
        static CUserData Client { get { return LoginService.Instance.loginInfo.home_user_data; } }

        static CUserData Server { get { return Session.Server.State.User; } }

        static BattleTroopSession Troops { get { return BattleTroopSession.instance; } }

        /// <summary>The world parts of the player's data on both sides, the troop session and the scene, put back after a test.</summary>
        sealed class Saved
        {
            readonly CUserData m_pServer = Serializer.DeepClone(Server);
            readonly CUserData m_pClient = Serializer.DeepClone(Client);
            readonly string m_strScene = Application.loadedLevelName;
            public readonly List<GameObject> made = new List<GameObject>();

            public void Restore()
            {
                foreach (GameObject pObject in made.Concat(new[] { GameObject.Find("Alert"), GameObject.Find("ChooseBattleArmyView(Clone)") }))
                {
                    UnityEngine.Object.Destroy(pObject);
                }
                Engine.Frame();
                Put(m_pServer, Server);
                Put(m_pClient, Client);
                Troops.list.Clear();
                Troops.reason = SendTroopReasoinEnum.ATK;
                Troops.armyActionType = ArmyActionEnum.UNKNOW;
                if (Application.loadedLevelName != m_strScene)
                {
                    Application.LoadLevel(m_strScene);
                    Engine.Frame();
                }
            }

            static void Put(CUserData pFrom, CUserData pTo)
            {
                pTo.army_info = pFrom.army_info;
                pTo.tactics_missile = pFrom.tactics_missile;
                pTo.hero_info = pFrom.hero_info;
                pTo.hero_change_info = pFrom.hero_change_info;
                pTo.building_info = pFrom.building_info;
                pTo.vip_info = pFrom.vip_info;
            }
        }

        static Position Pos(int k, int x, int y)
        {
            return new Position { k = k, x = x, y = y };
        }

        static T Child<T>(GameObject root, string path) where T : Component
        {
            GameObject o = ViewBuildUtil.GetOrAddChild(root.transform, path);
            return o.GetComponent<T>() ?? o.AddComponent<T>();
        }

        static string Label(GameObject root, string path)
        {
            return root.transform.Find(path).GetComponent<Text>().text;
        }

        static string AlertText()
        {
            GameObject alert = GameObject.Find("Alert");
            return alert == null ? null : alert.transform.Find("Text").GetComponent<Text>().text;
        }

        /// <summary>The troop screen with the children it looks up (its row prefab a BattleTroopRender), started.</summary>
        static BattleTroopView TroopView(Saved saved, Position target)
        {
            GameObject root = new GameObject("BattleTroopView");
            GameObject row = new GameObject("BattleTroopRender");
            row.AddComponent<BattleTroopRender>();
            row.SetActive(false);
            saved.made.Add(root);
            saved.made.Add(row);
            root.AddComponent<Canvas>();
            root.AddComponent<PreView>();
            foreach (string path in new[] { "btns/Button/timeTxt", "btns/Button/buffTxt", "Panel/infoPanel/troopTxt", "Panel/infoPanel/armyTxt", "Panel/emptyTxt" })
            {
                Child<Text>(root, path);
            }
            Child<Image>(root, "heroPanel/hero");
            Child<SimpleVList>(root, "Panel/mask/list").renderPrefab = row;
            BattleTroopView view = root.AddComponent<BattleTroopView>();
            view.targetPos = target;
            Engine.Frame();
            return view;
        }

        static string Troop(TroopVO t)
        {
            return t.id + ":" + t.type + "x" + t.num + (t.hasHero ? "+hero" : "");
        }

        // J3: auto-choose takes every unit type (all fit a troop), the hero joins the biggest troop; the screen shows
        // load, count/capacity, speed bonus and time (tanks slowest: 15 tiles x 10 s x 100/80 / 1.025 = 182 s);
        // go sends the attack, the server keeps the march (arriving at that time) and answers the army left at home.
        [Fact]
        public void TroopDispatchAutoChoosesAndMarches()
        {
            Session.Start();
            Saved saved = new Saved();
            try
            {
                Troops.reason = SendTroopReasoinEnum.ATK;
                Troops.armyActionType = ArmyActionEnum.ATK;
                // The seeded army at home, whatever earlier tests' timers settled into it.
                foreach (CUserData user in new[] { Server, Client })
                {
                    user.army_info.army.Clear();
                    user.army_info.army.Add(new ArmyDesc { soldier_type = 1, soldier_num = 500 });
                    user.army_info.army.Add(new ArmyDesc { soldier_type = 2, soldier_num = 300 });
                    user.army_info.army.Add(new ArmyDesc { soldier_type = 3, soldier_num = 120 });
                }
                BattleTroopView view = TroopView(saved, Pos(1, 132, 131));
                GameObject root = view.gameObject;
                view.autoChoose();
                Engine.Frame();
                Assert.Equal(new[] { "0:1x500+hero", "1:2x300", "2:3x120" }, Troops.list.Select(Troop));
                Assert.Equal(3, root.transform.Find("Panel/mask/list").childCount);
                Assert.Equal("Load: " + 31000.ToString("N0"), Label(root, "Panel/infoPanel/troopTxt"));
                Assert.Equal("Troops: " + 920.ToString("N0") + "/" + 30800.ToString("N0"), Label(root, "Panel/infoPanel/armyTxt"));
                Assert.Equal("Speed bonus: 2.5%", Label(root, "btns/Button/buffTxt"));
                Assert.Equal("Time: 00:03:02", Label(root, "btns/Button/timeTxt"));

                int nOut = Server.army_info.out_army.Count;
                view.go();
                Assert.True(Session.Until(() => Client.army_info.out_army.Count == nOut + 1), "march answered");
                ArmyInfo march = Server.army_info.out_army[nOut];
                Assert.Equal(new object[] { ArmyActionEnum.ATK, 1, 0, "1_132_131", "1_120_140" },
                    new object[] { march.type, march.hero_id, march.hero_troop_dex, PositionUtil.positionToKey(march.target_position), PositionUtil.positionToKey(march.from_position) });
                Assert.Equal(new[] { "1x500", "2x300", "3x120" }, march.army.Select(a => a.soldier_type + "x" + a.soldier_num));
                Assert.InRange((int)march.end_time - LoginService.Instance.serverTime, 181, 184);
                Assert.Empty(Client.army_info.army);
                Assert.Empty(Server.army_info.army);
                Assert.False(Troops.haveAvialiableArmy);
                Assert.True(root == null, "screen closed");
                Assert.Equal("BattleScene", Application.loadedLevelName);
            }
            finally
            {
                saved.Restore();
            }
        }

        // March time across kingdoms (K10 is nine kingdoms of 500 tiles east) set by the slowest unit chosen by hand,
        // at premium level 4 ("March speed +5%" and the data center's 2.5 %): gunships alone 4500 x 10 x 100/120 / 1.075
        // = 09:41:23; with tanks 14:32:05, over the 12 h limit, so go refuses and nothing is sent.
        [Fact]
        public void MarchTimeFollowsDistanceAndSlowestUnitAndLimitsTheMarch()
        {
            Session.Start();
            Saved saved = new Saved();
            try
            {
                Client.vip_info.vip_level = 4;
                BattleTroopView view = TroopView(saved, Pos(10, 120, 140));
                // The label prints the float sum as is (7.5000005 on this runtime).
                Assert.StartsWith("Speed bonus: 7.500", Label(view.gameObject, "btns/Button/buffTxt"));
                view.manuChoose();
                ChooseBattleArmyView choose = GameObject.Find("ChooseBattleArmyView(Clone)").GetComponent<ChooseBattleArmyView>();
                choose.setChoose(2, 50);
                choose.ok();
                Engine.Frame();
                Assert.Equal(new[] { "0:3x50" }, Troops.list.Select(Troop));
                Assert.Equal("Time: 09:41:23", Label(view.gameObject, "btns/Button/timeTxt"));

                view.manuChoose();
                GameObject.Find("ChooseBattleArmyView(Clone)").GetComponent<ChooseBattleArmyView>().setChoose(1, 30);
                GameObject.Find("ChooseBattleArmyView(Clone)").GetComponent<ChooseBattleArmyView>().ok();
                Engine.Frame();
                Assert.Equal(new[] { "0:3x50", "1:2x30" }, Troops.list.Select(Troop));
                Assert.Equal("Time: 14:32:05", Label(view.gameObject, "btns/Button/timeTxt"));

                int nOut = Client.army_info.out_army.Count;
                view.go();
                Assert.Equal(LM.getText("com@toFarToMarch"), AlertText());
                Engine.Run(0.3f);
                Assert.Equal(nOut, Client.army_info.out_army.Count);
                Assert.Equal(300, LoginService.Instance.getArmyDescByType(2).soldier_num);
            }
            finally
            {
                saved.Restore();
            }
        }

        // Auto-choose with nothing free: troops in repair offer the repair center (the choice is kept); none at all
        // clear the choice with a notice.
        [Theory]
        [InlineData(true, "com@haveTroopInRepair", 1)]
        [InlineData(false, "com@notroopavilable", 0)]
        public void AutoChooseWithNoFreeTroops(bool inRepair, string notice, int kept)
        {
            Session.Start();
            Saved saved = new Saved();
            try
            {
                BattleTroopView view = TroopView(saved, Pos(1, 132, 131));
                Troops.list.Add(new TroopVO { id = 0, type = 1, num = 10 });
                Client.army_info.army.Clear();
                if (!inRepair)
                {
                    Client.building_info.hospital_info.hurt_army.Clear();
                    Client.building_info.hospital_info.repear_army.Clear();
                }
                view.autoChoose();
                Assert.Equal(LM.getText(notice), AlertText());
                Assert.Equal(kept, Troops.list.Count);
            }
            finally
            {
                saved.Restore();
            }
        }

        // Auto-choose with command center 4 (2 troops of 4,000 + 100 men): 4,600 riflemen (power 4), 1,100 tanks (16),
        // 100 gunships (24). Troops rank by the power a full troop fields, the first pick counting the hero's 500:
        // with a free hero riflemen 18,400 beat tanks 17,600, the hero joins the riflemen and brings the 500 left;
        // with the hero imprisoned tanks go first, riflemen fill the second troop, no hero; gunships get no slot.
        [Theory]
        [InlineData(0, new[] { "0:1x4600+hero", "1:2x1100" })]
        [InlineData(1, new[] { "0:2x1100", "1:1x4100" })]
        public void AutoChooseRanksFullTroopsWithinTheMarchAndPlacesTheHero(int heroStatus, string[] expected)
        {
            Session.Start();
            Saved saved = new Saved();
            try
            {
                Client.building_info.building_list.Find(b => b.type == BuildType.STRONGHOLD).level = 4;
                Client.hero_info.status = heroStatus;
                Client.army_info.army.Clear();
                Client.army_info.army.Add(new ArmyDesc { soldier_type = 1, soldier_num = 4600 });
                Client.army_info.army.Add(new ArmyDesc { soldier_type = 2, soldier_num = 1100 });
                Client.army_info.army.Add(new ArmyDesc { soldier_type = 3, soldier_num = 100 });
                BattleTroopView view = TroopView(saved, Pos(1, 132, 131));
                view.autoChoose();
                Engine.Frame();
                Assert.Equal(expected, Troops.list.Select(Troop));
                Assert.Equal(heroStatus == 0 ? 8700 : 8200, Troops.totalArmyNum);
            }
            finally
            {
                saved.Restore();
            }
        }

        // J5: the map around the city (asked as on entering the map) holds the neighbour's city; 5 of the 20 missiles
        // chosen on its row fly 15 tiles x 10 s = 150 s; the launch takes them from the stock on both sides.
        [Fact]
        public void MissileLaunchSendsChosenMissiles()
        {
            Session.Start();
            Saved saved = new Saved();
            try
            {
                BattleService.Instance.reqMapInfo(new List<ZoneVO>());
                Assert.True(Session.Until(() => BattleService.Instance.getBattleMapInfo(Pos(1, 132, 131)) != null), "map info");
                MapCityNode city = BattleService.Instance.getBattleMapInfo(Pos(1, 132, 131)).cityInfo;
                Assert.Equal(new object[] { 10011, "Lyse" }, new object[] { city.id, city.name });

                GameObject root = new GameObject("LanuchMissileView");
                GameObject row = new GameObject("LanuchMissileRender");
                saved.made.Add(root);
                saved.made.Add(row);
                row.AddComponent<LanuchMissileRender>();
                Child<Slider>(row, "Slider");
                Child<Text>(row, "nameTxt");
                Child<Image>(row, "icon");
                Child<Text>(row, "leftTxt");
                Child<InputField>(row, "choosedTxt");
                row.SetActive(false);
                root.AddComponent<TAudioSource>();
                Child<SimpleVList>(root, "mask/list").renderPrefab = row;
                foreach (string path in new[] { "emptyTxt", "infoPanel/armyTxt", "Button/timeTxt", "Button/buffTxt" })
                {
                    Child<Text>(root, path);
                }
                LanuchMissileView view = root.AddComponent<LanuchMissileView>();
                view.data = city;
                Engine.Frame();
                Engine.Frame();
                LanuchMissileRender render = root.GetComponentInChildren<LanuchMissileRender>();
                Slider slider = render.transform.Find("Slider").GetComponent<Slider>();
                slider.onValueChanged.AddListener(v => render.onSliderChange());
                Assert.Equal("Count: 1/20", Label(root, "infoPanel/armyTxt"));
                slider.value = 5;
                Assert.Equal("Count: 5/20", Label(root, "infoPanel/armyTxt"));
                Assert.Equal("15", Label(render.gameObject, "leftTxt"));
                Assert.Equal("Time: 00:02:30", Label(root, "Button/timeTxt"));

                int nOut = Client.army_info.out_army.Count;
                view.go();
                Assert.True(Session.Until(() => Client.army_info.out_army.Count == nOut + 1), "launch answered");
                ArmyInfo launch = Server.army_info.out_army.Last();
                Assert.Equal(new object[] { ArmyActionEnum.MISSILE, "6x5", "1_132_131" },
                    new object[] { launch.type, launch.army[0].soldier_type + "x" + launch.army[0].soldier_num, PositionUtil.positionToKey(launch.target_position) });
                Assert.InRange((int)launch.end_time - LoginService.Instance.serverTime, 149, 152);
                Assert.Equal(15, Client.tactics_missile.defence_list.Single(d => d.id == 6).num);
                Assert.Equal(15, Server.tactics_missile.defence_list.Single(d => d.id == 6).num);
                Assert.Equal(3, Client.army_info.army.Count);
                Assert.True(root == null, "screen closed");
            }
            finally
            {
                saved.Restore();
            }
        }

        // J7: without a hero, the second starting hero is bought under its own name; the screen closes on success.
        [Fact]
        public void StartingHeroBoughtByNameAndPosition()
        {
            Session.Start();
            Saved saved = new Saved();
            try
            {
                Client.hero_info = null;
                Server.hero_info = null;
                GameObject root = new GameObject("ChooseHeroView");
                saved.made.Add(root);
                Child<Transform>(root, "alert").gameObject.SetActive(false);
                Child<Image>(root, "alert/Panel/headImg");
                Child<Text>(root, "alert/Panel/namePanel/Text");
                Child<Text>(root, "alert/Panel/detailTxt_1");
                Child<Button>(root, "alert/Panel/BtnPanel/Button_1");
                Child<Transform>(root, "Panel/Button");
                for (int i = 1; i <= 3; i++)
                {
                    string panel = "Panel/Panel_" + i;
                    Child<Text>(root, panel + "/namePanel/Text");
                    Child<Text>(root, panel + "/Panel_2/Text");
                    for (int j = 1; j <= 5; j++)
                    {
                        Child<Text>(root, panel + "/Panel_1/Panel_" + j + "/Text_1");
                        Child<Text>(root, panel + "/Panel_1/Panel_" + j + "/Text_2");
                    }
                }
                ChooseHeroView view = root.AddComponent<ChooseHeroView>();
                Engine.Frame();
                Assert.Equal("Mira Vance", Label(root, "Panel/Panel_2/namePanel/Text"));

                view.clickHeroRender(2);
                Assert.True(root.transform.Find("alert").gameObject.activeSelf);
                Assert.Equal("Mira Vance", Label(root, "alert/Panel/namePanel/Text"));
                view.okBtn();
                Assert.True(Session.Until(() => root == null), "screen closed on success");
                Assert.True(HeroService.GetInstance.hasHero);
                Assert.Equal(new object[] { 2, "Mira Vance", 1 }, new object[] { Client.hero_info.hero_id, Client.hero_info.hero_name, Client.hero_info.hero_level });
                Assert.Equal(new object[] { 2, "Mira Vance" }, new object[] { Server.hero_info.hero_id, Server.hero_info.hero_name });
            }
            finally
            {
                saved.Restore();
            }
        }

        // J10: the march label of each status and action type.
        [Fact]
        public void MarchLabelsByStatusAndType()
        {
            Session.Start();
            Func<int, int, string> name = (status, type) => MartchNameUtil.getName(new ArmyShowInfo { status = status, type = type });
            Assert.Equal("", MartchNameUtil.getName(null));
            Assert.Equal("Returning", name(2, ArmyActionEnum.SPY));
            Assert.Equal(new[] { "Scouting", "Marching", "Occupying", "Reinforcing", "Reinforcing", "Marching", "Reinforcing", "Flying", "Flying", "Marching" },
                new[] { ArmyActionEnum.SPY, ArmyActionEnum.ATK, ArmyActionEnum.OCC, ArmyActionEnum.REINFORCE, ArmyActionEnum.REINFORCE_MIRACLE,
                    ArmyActionEnum.MASS, ArmyActionEnum.MASS_ATK, ArmyActionEnum.MISSILE, ArmyActionEnum.NUCLEAR, ArmyActionEnum.HOME_MONSTER_ATK }.Select(t => name(1, t)));
        }
    }
}
