/*
 * Tests the config proxies against the game's data files: rows come back by id, type or language,
 * derived fields are checked, and unknown keys are expected to fail. xUnit builds a new instance
 * of the class for every test, so the constructor starts the session before each one. Some tests
 * change shared global state: PlayerPrefs, LM.CURRENT_LANG, the logged-in user's building info and
 * pack counts. Those tests put the old values back in a finally block, so later tests see the
 * originals. The InitConfig test drives frames through Session.Until and records each progress
 * call with the frame it came on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using data;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>InitConfig, the config proxies and their data files.</summary>
    public class ConfigTests
    {
        public ConfigTests()
        {
            // Runs before every test method, because xUnit constructs this class once per test.
            Session.Start();
        }

        // A fresh InitConfig reports 1/11 .. 10/11 over frames, then completes one frame after the
        // last step, with every threaded table loaded.
        [Fact]
        public void InitConfigReportsEachStepThenCompletes()
        {
            List<float> steps = new List<float>();
            // The -1 starting values make the frame comparison below fail when neither callback
            // ran, since -1 > -1 is false.
            int lastStepFrame = -1, completeFrame = -1, completions = 0;
            bool loadedAtComplete = false;
            GameObject go = new GameObject("ConfigTests.InitConfig");
            try
            {
                // The first callback is the completion, the second the progress report. The
                // completion reads the load flags at the moment it fires, not after the wait.
                go.AddComponent<InitConfig>().init(() =>
                {
                    completions++;
                    completeFrame = Time.frameCount;
                    loadedAtComplete = ItemConfProxy.GetInstance.bIsDone && TecConfProxy.instance.isDone
                        && BluePrintConfProxy.GetInstance.isDone && TecRewardDescConfProxy.instance.isDone
                        && BaseQuestConfProxy.GetInstance.isDone;
                }, p =>
                {
                    steps.Add(p);
                    lastStepFrame = Time.frameCount;
                });
                // Frames are pumped until the completion callback has run, with 10 as the limit.
                Assert.True(Session.Until(() => completions > 0, 10), "complete");
                // The condition is never true, so this only keeps frames running for the 0.1
                // limit. A second, unwanted completion would then be counted before the check.
                Session.Until(() => false, 0.1f);
                Assert.Equal(1, completions);
                // Range(1, 10) divided by 11f gives 1/11 ≈ 0.0909 up to 10/11 ≈ 0.909. The final
                // 11/11 step is never reported as progress.
                Assert.Equal(Enumerable.Range(1, 10).Select(i => i / 11f), steps);
                // The comparison is strict, so completing on the same frame as the last progress
                // step fails.
                Assert.True(completeFrame > lastStepFrame, "complete comes a frame after the last step");
                Assert.True(loadedAtComplete, "threaded tables loaded");
                Assert.True(ProductConfProxy.HasInstance);
                Assert.Equal("Speed-up 5 min", ItemConfProxy.GetInstance.GetItemVOByID(202).strName);
            }
            finally
            {
                // Destroyed in finally so the InitConfig object does not outlive a failed
                // assertion.
                UnityEngine.Object.Destroy(go);
            }
        }

        // Quests come back by id, each placeholder filled from the prm of its row; unknown ids throw.
        [Fact]
        public void BaseQuestTableFillsPlaceholdersAndThrowsForUnknownId()
        {
            BaseQuestConfProxy quests = BaseQuestConfProxy.GetInstance;
            Assert.True(quests.isDone);
            BaseQuestVO first = quests.GetBaseQuestVOByID(1);
            Assert.Equal(new[] { 101, 201 }, first.pItemList);
            Assert.Equal(new[] { 2, 1 }, first.pItemNumList);
            // Five resource entries: the first two are 1000 and the rest zero.
            Assert.Equal(new[] { 1000, 1000, 0, 0, 0 }, first.pResourceList);
            Assert.Equal(2, first.targetBuildLevel);
            Assert.Equal("Upgrade Command Center Lv.2", first.strDesc);
            Assert.Equal("Build a Farm", quests.GetBaseQuestVOByID(2).strDesc);
            Assert.Equal("Train Rifleman", quests.GetBaseQuestVOByID(3).strDesc);
            Assert.Equal("Research Infantry Training", quests.GetBaseQuestVOByID(4).strDesc);
            Assert.Empty(quests.GetBaseQuestVOByID(4).pItemList);
            // The resource name is read at run time, so the expected text follows whatever the
            // current language file holds.
            Assert.Equal("Gather 5000 " + UserResourceUtil.GetResourceName(1), quests.GetBaseQuestVOByID(5).strDesc);
            Assert.Equal("Defeat the Raider", quests.GetBaseQuestVOByID(6).strDesc);
            // Assert.Throws matches the exact type, so a subclass of Exception thrown for an
            // unknown id would fail this.
            Assert.Throws<Exception>(() => quests.GetBaseQuestVOByID(99));
        }

        // Listed languages (hidden ones left out), lookup by id, the current code and row (a shown
        // row, or the hidden one when only that matches), and the persisted switch.
        [Fact]
        public void TranslationLanguagesAndSwitch()
        {
            LocalizationConfProxy proxy = LocalizationConfProxy.GetInstance;
            // The order of the listed codes is checked as well as which ones appear.
            Assert.Equal(new[] { "en", "zh", "ar", "th", "ru" }, proxy.GetALLLocalizationVO().Select(v => v.strTranslateCode));
            Assert.Equal("العربية", proxy.GetLocalizationVOByID(3).strDesc);
            Assert.Throws<Exception>(() => proxy.GetLocalizationVOByID(99));

            // The saved target code and switch state are restored in finally, since PlayerPrefs
            // outlives the test.
            string code = PlayerPrefs.GetString("Translate_Target_Code");
            bool enabled = proxy.IsTranslateEnable;
            try
            {
                PlayerPrefs.SetString("Translate_Target_Code", "ar");
                Assert.Equal("ar", proxy.GetCurrentTranslateCode());
                Assert.Equal(3, proxy.GetCurrentLocalizationVO().nID);
                // "vi" matches only the hidden row, and the current row then falls back to that
                // row, id 5.
                PlayerPrefs.SetString("Translate_Target_Code", "vi");
                Assert.Equal(5, proxy.GetCurrentLocalizationVO().nID);

                proxy.IsTranslateEnable = !enabled;
                // The toggle is persisted as 1 for on and 0 for off. For example, enabled true is
                // set to false, so 0 is expected.
                Assert.Equal(enabled ? 0 : 1, PlayerPrefs.GetInt("Translate_Status"));
            }
            finally
            {
                PlayerPrefs.SetString("Translate_Target_Code", code);
                proxy.IsTranslateEnable = enabled;
            }
        }

        /// <summary>
        /// A system language name with no mapping, here "Klingon", gives "en".
        /// </summary>
        [Theory]
        [InlineData("Arabic", "ar")]
        [InlineData("Klingon", "en")]
        public void TranslateCodeForSystemLanguageFallsBackToEnglish(string systemLanguage, string code)
        {
            Assert.Equal(code, LocalizationConfProxy.GetInstance.GetTranslateCodeBySystemLanguage(systemLanguage));
        }

        // The message table and the alliance gift tables (same path): the row for an id, an exception for an unknown
        // one.
        [Fact]
        public void MessageAndAllianceGiftTablesGiveTheRowOrThrow()
        {
            MessageVO missile = MessageConfProxy.GetInstance.GetMessageVOByID(43);
            Assert.Equal(2, missile.nType);
            Assert.Equal("Missile Report", missile.strFrom);
            Assert.Equal("Your missile struck #0#.", missile.strInfo);
            // The colour channels are compared as floats on a 0–255 scale.
            Assert.Equal(new[] { 255f, 80f, 80f }, new[] { missile.colorR, missile.colorG, missile.colorB });
            Assert.Throws<Exception>(() => MessageConfProxy.GetInstance.GetMessageVOByID(7));

            Assert.Equal("Silver Chest", AllianceGiftConfProxy.GetInstance.GetAllianceGiftVOByID(2).strName);
            Assert.Throws<Exception>(() => AllianceGiftConfProxy.GetInstance.GetAllianceGiftVOByID(9));

            AllianceGiftLevelVO level = AllianceGiftLevelConfProxy.GetInstance.GetAllianceGiftLevelVOByLevel(3);
            Assert.Equal(400ul, level.ulPoint);
            // ulTotla is used as named. For level 3 it is 700, the running total, against 400
            // points for that level alone.
            Assert.Equal(700ul, level.ulTotla);
            // Level 0 has no row and throws, like an unknown id.
            Assert.Throws<Exception>(() => AllianceGiftLevelConfProxy.GetInstance.GetAllianceGiftLevelVOByLevel(0));
        }

        // Only local pushes (pushtype 1) are kept, so the server push of type 2 does not replace the
        // local text; unknown ids and types give null.
        [Fact]
        public void PushTextsByTypeKeepOnlyLocalPushes()
        {
            NotificationConfProxy proxy = NotificationConfProxy.GetInstance;
            NotificationVO built = proxy.GetNotificationVOByType(2);
            Assert.Equal(2, built.nID);
            Assert.Equal("#0# has finished building", built.strMessage);
            // Assert.Same checks identity: an unknown type such as 999 returns the very object
            // stored under id 14.
            Assert.Same(proxy.GetNotificationVOByType(999), proxy.GetNotificationVOByID(14));
            // Unknown notification ids and types give null here, where the other tables throw.
            Assert.Null(proxy.GetNotificationVOByID(15));
            Assert.Null(proxy.GetNotificationVOByType(77));
        }

        // Goods by id (unknown throws), by item id, and by item type in priority order.
        [Fact]
        public void ShopGoodsByIdItemAndType()
        {
            ShopConfProxy shop = ShopConfProxy.GetInstance;
            ShopItemVO gift = shop.GetShopItemVOByID(9);
            Assert.Equal(301, gift.pItemVO.nID);
            Assert.Equal(500, gift.nPrice);
            Assert.Throws<Exception>(() => shop.GetShopItemVOByID(99));
            Assert.Equal(new[] { 7 }, shop.GetShopItemVOByItemID(202).Select(v => v.nProductID));
            // The goods for type 2 come back in priority order, not id order.
            Assert.Equal(new[] { 6, 7, 8 }, shop.GetShopItemVOsByType(2).Select(v => v.nProductID));
        }

        // Quick-buy: by resource through the param func_add_res<n>, by function in price order; the
        // merged list drops owned items the shop sells and keeps the others.
        [Fact]
        public void QuickBuyByResourceAndByFunction()
        {
            ShopConfProxy shop = ShopConfProxy.GetInstance;
            Assert.Equal(new[] { 3 }, shop.GetQuickBuyItemVOByResID(3).Select(v => v.nProductID));
            Assert.Equal(new[] { 6, 7, 8 }, shop.GetQuickBuyItemVOByFuncID(21).Select(v => v.nProductID));

            PackService pack = TInstanceWithEventDispatcher<PackService>.GetInstance;
            // Owned items are added for the merge check and taken away in finally by adding
            // negative counts.
            pack.AddUserItem(202, 2);
            pack.AddUserItem(204, 1);
            try
            {
                List<object> all = shop.GetALLQuickBuyItemVOByFuncID(21);
                // Item 202 is owned but sold in the shop, so it appears only as a shop entry. Item
                // 204 is not sold, so it is appended as an owned entry after the shop goods.
                Assert.Equal(new[] { "shop 201", "shop 202", "shop 203", "own 204" }, all.Select(o => o is ShopItemVO
                    ? "shop " + ((ShopItemVO)o).pItemVO.nID : "own " + ((PackItemVO)o).pItemVO.nID));
            }
            finally
            {
                pack.AddUserItem(202, -2);
                pack.AddUserItem(204, -1);
            }
        }

        // Currency by language (unknown throws); symbol by currency, the code itself when none.
        [Fact]
        public void CurrencyByLanguageAndSymbol()
        {
            LanguageToCurrency currency = TInstance<LanguageToCurrency>.GetInstance;
            Assert.Equal("EUR", currency.GetCurrencyByLanguage("FR"));
            Assert.Equal("€", currency.GetSymbolByCurrency("EUR"));
            // A currency with no symbol entry returns its own code.
            Assert.Equal("SAR", currency.GetSymbolByCurrency("SAR"));
            Assert.Throws<Exception>(() => currency.GetCurrencyByLanguage("XX"));
        }

        // An unknown effect description id throws. In Arabic, shaped and filled, an effect reads its name, then its
        // value (laid out right to left).
        [Fact]
        public void EffectDescriptionById()
        {
            Assert.Throws<Exception>(() => FucDescConf.instance.getFucDescVOByID(99));

            int nLang = LM.CURRENT_LANG;
            // LMForConf is reached by reflection through LM's assembly. reset is invoked after
            // each language change so the conf texts are reloaded for that language.
            Action reset = () => typeof(LM).Assembly.GetType("LMForConf").GetMethod("reset").Invoke(null, null);
            try
            {
                LM.CURRENT_LANG = 3;
                reset();
                // The expected Arabic pieces are built with LM.fixArab and LM.getText, so the test
                // follows the shaping rather than fixed code points. A value of 250 is shown as
                // 2.5%, that is 250 / 100.
                Assert.Equal("2.5%+ " + LM.fixArab("بنسبة") + " " + LM.getText("com@ResourceName1") + " " + LM.fixArab("إنتاج"),
                    new FucDescConf().getFucDescVOByID(2).GetReplaceDesc(250, 1));
            }
            finally
            {
                // The language is restored and the conf texts reloaded again, so later tests see
                // the original language.
                LM.CURRENT_LANG = nLang;
                reset();
            }
        }

        /// <summary>
        /// param1 is read in hundredths of a percent: 1250 gives 12.5% and -500 gives -5%. Ids 5
        /// and 6 show plain counts and a second placeholder filled from param2. With hideParam1
        /// set, only the sign stays.
        /// </summary>
        [Theory]
        [InlineData(1, 1250, 0, false, "Troop attack +12.5%")]
        [InlineData(1, -500, 0, false, "Troop attack -5%")]
        [InlineData(1, -500, 0, true, "Troop attack +")]
        [InlineData(3, 500, 2, false, "Tank attack +5%")]
        [InlineData(5, 2, 3, false, "+2 troops in 3 marches")]
        [InlineData(6, 1000, 1, false, "Nuclear Missile build time -10%")]
        public void EffectDescriptionFillsItsPlaceholders(int id, int param1, int param2, bool hideParam1, string text)
        {
            Assert.Equal(text, FucDescConf.instance.getFucDescVOByID(id).GetReplaceDesc(param1, param2, hideParam1));
        }

        // Icon paths from the res id / type, the monster's animation row, and a unit's tech
        // dependencies against the player's finished research.
        [Fact]
        public void ConfigVOsComputedFields()
        {
            BattleUnitVO tank = BattleUnitProxy.instance.getUnitVOByID(2);
            // The icon paths are built from the unit's res id 2 and its type.
            Assert.Equal(new[] { "icon/battle/unit/2", "icon/battle/smallunit/2", "icon/unittype/2" },
                new[] { tank.icon, tank.smallIcon, tank.unitTypeIcon });
            MonsterVO brute = MonsterProxy.instance.getMonsterVOByID(2);
            Assert.Equal(new[] { "battle/monster/2_atk", "battle/monster/2_idel", "battle/monster/2_die", "icon/monster/2" },
                new[] { brute.atkSprite, brute.idelSprite, brute.dieSprite, brute.icon });
            Assert.Equal(2, brute.aniVO.resID);

            CUserData user = LoginService.Instance.loginInfo.home_user_data;
            DBBuilding saved = user.building_info;
            // The player's buildings are swapped for an empty research list, so dependency checks
            // start with nothing researched.
            user.building_info = new DBBuilding { reseach_info = new ReseachInfo() };
            try
            {
                // Unit 1 needs no research and passes while the list is empty.
                Assert.True(BattleUnitProxy.instance.getUnitVOByID(1).isMeetDependent);
                Assert.False(tank.isMeetDependent);
                user.building_info.reseach_info.id_list.Add(new ReaeachClassInfo { id = 10 });
                // The tank passes once research id 10 is finished. Unit 3 still fails, so it needs
                // more than id 10.
                Assert.True(tank.isMeetDependent);
                Assert.False(BattleUnitProxy.instance.getUnitVOByID(3).isMeetDependent);
                // A dependency list holding only 0 counts as met, so 0 is treated as no
                // dependency.
                Assert.True(new BattleUnitVO { dependList = new List<int> { 0 } }.isMeetDependent);
            }
            finally
            {
                // The original building info is put back even if an assertion fails.
                user.building_info = saved;
            }
        }
    }
}
