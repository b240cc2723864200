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
    /// <summary>Troop dispatch, missile launch, the starting hero, march labels, march times; and the auto-choose rules
    /// of the troop screen, the hero attack on a map monster, imprisoned heroes, the hero's level-up and
    /// energy/experience quick buy. These screens open from their prefabs. Seed: city at K1
    /// (120, 140), command center 10 (4 troops of 10,000 men, 5 corps), data center 1 (+100 men, +2.5 % speed),
    /// 500 riflemen, 300 tanks (speed 80), 120 gunships (speed 120), hero 1 (cap 500, energy 80 of 100), 20 missiles;
    /// city 10011 (not allied) at (132, 131), 15 tiles away; a raider at (123, 142).</summary>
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
                foreach (GameObject pObject in made.Concat(new[] { GameObject.Find("Alert"), GameObject.Find("ChooseBattleArmyView(Clone)"), GameObject.Find("BattleTroopView(Clone)") }))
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
                pTo.base_info.cash = pFrom.base_info.cash;
                pTo.army_info = pFrom.army_info;
                pTo.tactics_missile = pFrom.tactics_missile;
                pTo.hero_info = pFrom.hero_info;
                pTo.hero_change_info = pFrom.hero_change_info;
                pTo.building_info = pFrom.building_info;
                pTo.vip_info = pFrom.vip_info;
                pTo.hero_count = pFrom.hero_count;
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

        /// <summary>The troop screen, opened as its callers open it, started.</summary>
        static BattleTroopView TroopView(Saved saved, Position target)
        {
            BattleTroopView view = BattleTroopView.create();
            view.targetPos = target;
            saved.made.Add(view.gameObject);
            Engine.Frame();
            return view;
        }

        /// <summary>The neighbour's city (10011 at 132, 131) from the map around the player's (asked as on entering the map).</summary>
        static MapCityNode NeighbourCity()
        {
            BattleService.Instance.reqMapInfo(new List<ZoneVO>());
            Assert.True(Session.Until(() => BattleService.Instance.getBattleMapInfo(Pos(1, 132, 131)) != null), "map info");
            return BattleService.Instance.getBattleMapInfo(Pos(1, 132, 131)).cityInfo;
        }

        static void Press(GameObject root, string path)
        {
            root.transform.Find(path).GetComponent<Button>().onClick.Invoke();
        }

        static string Troop(TroopVO t)
        {
            return t.id + ":" + t.type + "x" + t.num + (t.hasHero ? "+hero" : "");
        }

        // The troop screen opens from the map's city popup; auto-choose takes every unit type (all fit a troop), the
        // hero joins the biggest troop; the screen shows load, count/capacity, speed bonus and time (tanks slowest: 15
        // tiles x 10 s x 100/80 / 1.025 = 182 s); go sends the attack, the server keeps the march (arriving at that
        // time) and answers the army left at home. A player who never marched (the seed's hero counts) gets the
        // troop tutorial as the screen opens, before any choice; a tap moves it on; the march counts as one.
        [Fact]
        public void TroopDispatchAutoChoosesAndMarches()
        {
            Session.Start();
            Saved saved = new Saved();
            try
            {
                // The seeded army at home, whatever earlier tests' timers settled into it.
                foreach (CUserData user in new[] { Server, Client })
                {
                    user.army_info.army.Clear();
                    user.army_info.army.Add(new ArmyDesc { soldier_type = 1, soldier_num = 500 });
                    user.army_info.army.Add(new ArmyDesc { soldier_type = 2, soldier_num = 300 });
                    user.army_info.army.Add(new ArmyDesc { soldier_type = 3, soldier_num = 120 });
                }
                BattleCityView popup = BattleCityView.create();
                popup.data = NeighbourCity();
                Press(popup.gameObject, "Panel/btns/atkBtn");
                BattleTroopView view = UnityEngine.Object.FindObjectOfType<BattleTroopView>();
                GameObject root = view.gameObject;
                saved.made.Add(root);
                CanvasGroup tutorial = root.transform.Find("ChooseBattleArmyTuto").GetComponent<CanvasGroup>();
                Assert.True(Session.Until(() => Label(root, "ChooseBattleArmyTuto/txtPanel/Text") == LM.getText("com@troopTuto1"), 1), "troop tutorial");
                Assert.True(tutorial.alpha == 1 && tutorial.gameObject.activeSelf, "shown");
                Engine.HoldMouseButton(0);
                Engine.Frame();
                Engine.Frame();
                Assert.Equal(LM.getText("com@troopTuto2"), Label(root, "ChooseBattleArmyTuto/txtPanel/Text"));
                Press(root, "Panel/horBtns/autoBtn");
                Engine.Frame();
                Assert.Equal(new[] { "0:1x500+hero", "1:2x300", "2:3x120" }, Troops.list.Select(Troop));
                Assert.Equal(new object[] { ArmyActionEnum.ATK, 10011 }, new object[] { Troops.armyActionType, view.targetUserID });
                Assert.Equal(3, root.transform.Find("Panel/mask/list").childCount);
                Assert.Equal("Load: " + 31000.ToString("N0"), Label(root, "Panel/infoPanel/troopTxt"));
                Assert.Equal("Troops: " + 920.ToString("N0") + "/" + 30800.ToString("N0"), Label(root, "Panel/infoPanel/armyTxt"));
                Assert.Equal("Speed bonus: 2.5%", Label(root, "btns/Button/buffTxt"));
                Assert.Equal("Time: 00:03:02", Label(root, "btns/Button/timeTxt"));

                int nOut = Server.army_info.out_army.Count;
                Press(root, "btns/Button");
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
                Transform choose = GameObject.Find("ChooseBattleArmyView(Clone)").transform;
                choose.Find("Panel/mask/list/row2/Slider").GetComponent<Slider>().value = 50;
                Press(choose.gameObject, "Panel/okBtn");
                Engine.Frame();
                Assert.Equal(new[] { "0:3x50" }, Troops.list.Select(Troop));
                Assert.Equal("Time: 09:41:23", Label(view.gameObject, "btns/Button/timeTxt"));

                view.manuChoose();
                choose = GameObject.Find("ChooseBattleArmyView(Clone)").transform;
                choose.Find("Panel/mask/list/row1/Slider").GetComponent<Slider>().value = 30;
                Press(choose.gameObject, "Panel/okBtn");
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

        // The map around the city (asked as on entering the map) holds the neighbour's city; its popup opens the
        // missile launch; 5 of the 20 missiles chosen on their row fly 15 tiles x 10 s = 150 s; the launch takes them
        // from the stock on both sides.
        [Fact]
        public void MissileLaunchSendsChosenMissiles()
        {
            Session.Start();
            Saved saved = new Saved();
            try
            {
                MapCityNode city = NeighbourCity();
                Assert.Equal(new object[] { 10011, "Lyse" }, new object[] { city.id, city.name });
                BattleCityView popup = BattleCityView.create();
                popup.data = city;
                Press(popup.gameObject, "Panel/btns/missileBtn");
                GameObject root = UnityEngine.Object.FindObjectOfType<LanuchMissileView>().gameObject;
                saved.made.Add(root);
                Engine.Frame();
                Engine.Frame();
                LanuchMissileRender render = root.GetComponentInChildren<LanuchMissileRender>();
                Slider slider = render.transform.Find("Slider").GetComponent<Slider>();
                Assert.Equal("Count: 1/20", Label(root, "infoPanel/armyTxt"));
                slider.value = 5;
                Assert.Equal("Count: 5/20", Label(root, "infoPanel/armyTxt"));
                Assert.Equal("15", Label(render.gameObject, "leftTxt"));
                Assert.Equal("Time: 00:02:30", Label(root, "Button/timeTxt"));

                int nOut = Client.army_info.out_army.Count;
                Press(root, "Button");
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

        // Without a hero, the second starting hero is bought under its own name; the screen closes on success.
        [Fact]
        public void StartingHeroBoughtByNameAndPosition()
        {
            Session.Start();
            Saved saved = new Saved();
            try
            {
                Client.hero_info = null;
                Server.hero_info = null;
                GameObject root = ChooseHeroView.create().gameObject;
                saved.made.Add(root);
                Engine.Frame();
                Assert.Equal("Mira Vance", Label(root, "Panel/Panel_2/namePanel/Text"));

                Press(root, "Panel/Panel_2");
                Assert.True(root.transform.Find("alert").gameObject.activeSelf);
                Assert.Equal("Mira Vance", Label(root, "alert/Panel/namePanel/Text"));
                Press(root, "alert/Panel/BtnPanel/Button_1");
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

        // A wandering monster's click on the map opens the hero attack: the hero has 80 of the 100 energy the
        // raider asks, so the attack waits; the energy button opens the energy quick buy, whose item (none owned: bought
        // for 50 cash) fills the energy and closes it, back to the attack; attack opens the troop screen for the monster
        // fight and the march leaves. The map monster stays shown while the hero marches (the attack has not begun).
        [Fact]
        public void HeroAttackOnMapMonsterBuysEnergyAndMarches()
        {
            Session.Start();
            Saved saved = new Saved();
            try
            {
                BattleService.Instance.reqMapInfo(new List<ZoneVO>());
                Assert.True(Session.Until(() => BattleService.Instance.getBattleMapInfo(Pos(1, 123, 142)) != null), "map info");
                // The monster on the map (a world object): name, life bar and sprite.
                GameObject monster = new GameObject("BattleObjectMonster");
                saved.made.Add(monster);
                monster.AddComponent<SpriteRenderer>();
                Child<Text>(monster, "Canvas/Panel/nameTxt");
                Child<GlobalCanvasDelegate>(monster, "Canvas");
                Child<MonsterLifeBar>(monster, "lifeBar");
                SpriteRenderer sprite = Child<SpriteRenderer>(monster, "sprite");
                sprite.gameObject.AddComponent<RuntimeAni>();
                BattleObjectMonster mapMonster = monster.AddComponent<BattleObjectMonster>();
                mapMonster.data = BattleService.Instance.getBattleMapInfo(Pos(1, 123, 142)).monsterNode;
                Assert.True(Session.Until(() => sprite.enabled), "monster shown");

                mapMonster.onTouchClick(null);
                GameObject attack = UnityEngine.Object.FindObjectOfType<HeroTroopView>().gameObject;
                saved.made.Add(attack);
                string energy = "Panel/mask/content/energy/energyTxt", atkBtn = "Panel/mask/content/btns/Panel/atkBtn1";
                Assert.True(Session.Until(() => Label(attack, energy) == "80/100"), "energy shown");
                Assert.Equal(LM.getText("com@attack:", "Raider"), Label(attack, "Panel/nameTxt"));
                Assert.Equal("100", Label(attack, atkBtn + "/energyTxt"));
                Assert.False(attack.transform.Find(atkBtn).GetComponent<Button>().interactable);

                int cash = Server.base_info.cash;
                Press(attack, "Panel/mask/content/energy/Button_AddEnergy");
                GameObject quickBuy = UnityEngine.Object.FindObjectOfType<AddHeroEnergyOrExpView>().gameObject;
                saved.made.Add(quickBuy);
                Transform list = quickBuy.transform.Find("mask/list");
                Assert.True(Session.Until(() => list.childCount == 1 && list.GetChild(0).Find("valueTxt") != null), "energy items");
                Assert.Equal(new[] { LM.getText("com@addEng"), "Energy Ration", "50" },
                    new[] { Label(quickBuy, "ViewTopUI/nameTxt"), Label(list.GetChild(0).gameObject, "nameTxt"), Label(list.GetChild(0).gameObject, "valueTxt") });
                Assert.False(attack.activeSelf);
                Press(list.GetChild(0).gameObject, "Button");
                Assert.True(Session.Until(() => quickBuy == null && attack.activeSelf), "energy full, back to the attack");
                Assert.Equal(new[] { 100, 100, cash - 50 }, new[] { Client.hero_info.energy, Server.hero_info.energy, Server.base_info.cash });

                Press(attack, atkBtn);
                BattleTroopView troops = UnityEngine.Object.FindObjectOfType<BattleTroopView>();
                Engine.Frame();
                Assert.Equal(SendTroopReasoinEnum.MF, Troops.reason);
                Press(troops.gameObject, "Panel/horBtns/autoBtn");
                int nOut = Server.army_info.out_army.Count;
                Press(troops.gameObject, "btns/Button");
                // The seeded army's defence outdoes the Raider's attack: no hurt warning.
                Assert.Null(GameObject.Find("Alert"));
                Assert.True(Session.Until(() => Client.army_info.out_army.Count == nOut + 1), "march answered");
                ArmyInfo march = Server.army_info.out_army[nOut];
                Assert.Equal(new object[] { ArmyActionEnum.HOME_MONSTER_ATK, 1, "1_123_142" }, new object[] { march.type, march.hero_id, PositionUtil.positionToKey(march.target_position) });
                Assert.True(Session.Until(() => attack == null), "attack screen closed");
                Assert.Empty(BattleService.Instance.atkList);
                Assert.True(sprite.enabled, "monster shown while the hero marches");
            }
            finally
            {
                saved.Restore();
            }
        }

        // The seeded hero (level 10, 11,500 experience) in the hero table: the level-up popup shows level 10 and
        // the skill points it gave, research opens the skill tree; the experience quick buy shows 400/2,000 and its
        // item (bought for 60 cash) adds 100.
        [Fact]
        public void HeroLevelUpAndExperienceScreensFollowTheHeroTable()
        {
            Session.Start();
            Saved saved = new Saved();
            try
            {
                GameObject levelUp = HeroLevelUpView.create().gameObject;
                saved.made.Add(levelUp);
                Engine.Frame();
                Assert.Equal(new[] { LM.getText("com@buildLv", "10"), "+1", "+1" },
                    new[] { Label(levelUp, "Panel/lvTxt"), Label(levelUp, "Panel/skillTxt1"), Label(levelUp, "Panel/skillTxt2") });
                Assert.True(Session.Until(() => levelUp.GetComponent<CanvasGroup>().alpha == 1), "popup shown");
                Press(levelUp, "Panel/Button");
                saved.made.Add(GameObject.Find("HeroSkillTreeView(Clone)"));
                Assert.NotNull(saved.made.Last());
                Assert.True(Session.Until(() => levelUp == null), "popup closed");

                int cash = Server.base_info.cash;
                AddHeroEnergyOrExpView view = AddHeroEnergyOrExpView.create();
                view.type = HeroEnergyOrExpType.EXP;
                GameObject root = view.gameObject;
                saved.made.Add(root);
                Func<int, string> bar = exp => exp.ToString("N0") + "/" + 2000.ToString("N0");
                Transform list = root.transform.Find("mask/list");
                Assert.True(Session.Until(() => list.childCount == 1 && list.GetChild(0).Find("nameTxt") != null && Label(root, "top/expPanel/TProgressBar/Text") == bar(400)), "experience shown");
                Assert.Equal(new object[] { "10", false, "Field Manual" },
                    new object[] { Label(root, "top/expPanel/lvTxt"), root.transform.Find("top/energyPanel").gameObject.activeSelf, Label(list.GetChild(0).gameObject, "nameTxt") });
                Press(list.GetChild(0).gameObject, "Button");
                Assert.True(Session.Until(() => Label(root, "top/expPanel/TProgressBar/Text") == bar(500)), "experience added");
                Assert.Equal(new[] { 11600, cash - 60 }, new[] { Server.hero_info.hero_exp, Server.base_info.cash });
            }
            finally
            {
                saved.Restore();
            }
        }

        // The heroes imprisoned in a city (Lyse's, not allied): the owner's name is asked for, then a row per hero
        // with its owner (and the owner's alliance tag).
        [Fact]
        public void ImprisonedHeroesOfACityListTheirOwners()
        {
            Session.Start();
            BattleSlavedHerosView view = BattleSlavedHerosView.create();
            view.uid = 10011;
            view.heroList = new List<int> { 10002, 10003 };
            GameObject root = view.gameObject;
            try
            {
                Transform list = root.transform.Find("Panel/mask/list");
                Assert.True(Session.Until(() => list.childCount == 2 && Label(root, "Panel/descTxt") != string.Empty
                    && Label(list.GetChild(1).gameObject, "ownTxt").StartsWith("(")), "owner and heroes");
                Assert.Equal(LM.getText("com@defeatToSaveHero2", "Lyse"), Label(root, "Panel/descTxt"));
                Assert.Equal(new[] { "Kest", "(IWF)Mira", "Aldo", "(IWF)Dorn" }, new[] { 0, 1 }.SelectMany(i =>
                    new[] { Label(list.GetChild(i).gameObject, "nameTxt"), Label(list.GetChild(i).gameObject, "ownTxt") }));
            }
            finally
            {
                UnityEngine.Object.Destroy(root);
            }
        }

        // The march label of each status and action type.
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
