using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using ArabicSupport;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using XmlParser;

namespace Game.Tests
{
    /// <summary>Localisation, Arabic text, resource amounts, splitting, the back key, the loading
    /// overlay, and the dispatchers, delayed calls, XML paths, Arabic shaping and tweens they rest on.</summary>
    public class CoreTests
    {
        // Placeholders 0..4, a missing key comes back as itself, Arabic is shaped with its
        // placeholders kept, and a language switch reloads the file.
        [Fact]
        public void LanguageTextFillsParametersShapesArabicAndReloads()
        {
            Session.Start();
            int nLang = LM.CURRENT_LANG;
            try
            {
                LM.CURRENT_LANG = 1;
                Assert.Equal("OK", LM.getText("com@OK"));
                Assert.Equal("Collect 5", LM.getText("com@GetSomething", 5));
                Assert.Equal("Time left: 1", LM.getText("com@Colon", LM.getText("com@leftTime"), 1));
                Assert.Equal("no.such@key", LM.getText("no.such@key"));
                Assert.Equal("a-b-c", LM.getText("#0#-#1#-#2#", "a", "b", "c"));
                Assert.Equal("1 2 3 4", LM.getText("#0# #1# #2# #3#", 1, 2, 3, 4));

                LM.CURRENT_LANG = 3;
                // meem-waw-alef-feh-qaf: initial, final, isolated, initial, final; laid out right to left.
                Assert.Equal("\uFED6\uFED3\uFE8D\uFEEE\uFEE3", LM.getText("com@OK"));
                Assert.Equal("\uFEB15", LM.getText("DateUtil@hour", 5));

                LM.CURRENT_LANG = 2;
                Assert.Equal("确定", LM.getText("com@OK"));
            }
            finally
            {
                LM.CURRENT_LANG = nLang;
            }
        }

        // Every key src passes to LM as a literal has English text (getText("key"), the
        // setText(text, "key") forms), and InitLang gives the system language Chinese the
        // translation target zh.
        [Fact]
        public void CodeKeysHaveEnglishTextAndChineseTranslatesToZh()
        {
            Session.Start();
            int nLang = LM.CURRENT_LANG;
            SystemLanguage eSystem = Application.systemLanguage;
            string strPrefs = Application.persistentDataPath;
            GameObject pObject = new GameObject("InitLang");
            try
            {
                LM.CURRENT_LANG = 1;
                // A literal followed by "+" is a key built with a number: left out here.
                const string KEY = "\"([^\"]+)\"(?!\\s*\\+)";
                Regex[] arrCalls = { new Regex("LM\\.getText\\s*\\(\\s*" + KEY), new Regex("\\)\\s*\\.setText\\s*\\(\\s*" + KEY),
                    new Regex("LM\\.setText\\s*\\((?:[^(),]|\\([^()]*\\))*,\\s*" + KEY) };
                List<string> pKeys = Directory.GetFiles(SrcDir(), "*.cs", SearchOption.AllDirectories).SelectMany(strFile => arrCalls.SelectMany(
                    pCall => pCall.Matches(File.ReadAllText(strFile)).Cast<Match>().Select(pMatch => pMatch.Groups[1].Value))).Distinct().ToList();
                Assert.True(pKeys.Count > 150, pKeys.Count + " keys");
                Assert.DoesNotContain(pKeys, strKey => LM.getText(strKey) == strKey);

                // A first start: no language or translation target saved yet.
                Application.persistentDataPath = Path.Combine(strPrefs, "first");
                Application.systemLanguage = SystemLanguage.Chinese;
                pObject.AddComponent<InitLang>();
                Assert.Equal(2, LM.CURRENT_LANG);
                Assert.Equal("zh", LocalizationConfProxy.GetInstance.GetCurrentTranslateCode());
                Assert.Equal(2, LocalizationConfProxy.GetInstance.GetCurrentLocalizationVO().nID);
            }
            finally
            {
                UnityEngine.Object.Destroy(pObject);
                Application.systemLanguage = eSystem;
                Application.persistentDataPath = strPrefs;
                LM.CURRENT_LANG = nLang;
                Engine.Frame();
            }
        }

        // Every language LM offers has text for every key of en.xml, read as LM reads the files, and for every id of
        // conf_en.xml, read as LMForConf reads them; every config field src passes to LMForConf.combinLang names ids
        // (first, and after "@") that conf_en.xml has.
        [Fact]
        public void EveryLanguageHasEveryEnglishKey()
        {
            Session.Start();
            int nLang = LM.CURRENT_LANG;
            Func<string, List<string>> ids = strFile => new XMLParser().Parse(TResources.loadText(strFile, "xml")).GetNodeList("lang_Tab>0>lang")
                .Cast<XMLNode>().Select(pNode => pNode.GetValue("id>0>_text")).ToList();
            List<string> pKeys = ids("lang/en");
            List<string> pConfKeys = ids("lang/conf_en");
            Type pConf = typeof(LM).Assembly.GetType("LMForConf");
            HashSet<string> pFields = new HashSet<string>(Directory.GetFiles(SrcDir(), "*.cs", SearchOption.AllDirectories).SelectMany(strFile =>
                Regex.Matches(File.ReadAllText(strFile), "combinLang\\(\\s*\\w+\\.GetValue\\(\"(\\w+)>0>_text\"").Cast<Match>().Select(pMatch => pMatch.Groups[1].Value)));
            // The config files, and the offers the server stand-in serves; numbers (super weapon settings) stay numbers.
            List<string> pNamed = Directory.GetFiles(Path.Combine(SrcDir(), "Resources", "conf"))
                .Concat(Directory.GetFiles(Path.Combine(SrcDir(), "..", "stubs", "GameServer", "www"), "*.xml", SearchOption.AllDirectories))
                .SelectMany(strFile => Regex.Matches(File.ReadAllText(strFile), "<(\\w+)>([^<]*)</\\1>").Cast<Match>())
                .Where(pMatch => pFields.Contains(pMatch.Groups[1].Value))
                .SelectMany(pMatch => pMatch.Groups[2].Value.Split(',').Where((str, i) => i == 0 || str.StartsWith("@")).Select(str => str.TrimStart('@')))
                .Where(strID => strID != "" && !int.TryParse(strID, out int n)).ToList();
            Assert.True(pNamed.Count > 300, pNamed.Count + " config texts");
            Assert.Empty(pNamed.Except(pConfKeys));
            try
            {
                for (int i = 1; i < LM.LANG_ARR.Length; i++)
                {
                    LM.CURRENT_LANG = i;
                    pConf.GetMethod("reset").Invoke(null, null);
                    Assert.Empty(pKeys.Where(strKey => LM.getText(strKey) == strKey).Select(strKey => LM.currentLangName + " " + strKey));
                    Assert.Empty(pConfKeys.Where(strKey => (string)pConf.GetMethod("getText").Invoke(null, new object[] { strKey }) == strKey)
                        .Select(strKey => "conf_" + LM.currentLangName + " " + strKey));
                }
            }
            finally
            {
                LM.CURRENT_LANG = nLang;
                pConf.GetMethod("reset").Invoke(null, null);
            }
        }

        // A config field "id,field,..." fills the conf-text template of id from its row.
        [Fact]
        public void ConfigTemplateIsFilledFromItsRow()
        {
            Session.Start();
            XMLNode pRow = new XMLParser().Parse(TResources.loadText("lang/text", "xml")).GetNodeList("Conf_Text_Tab>0>Conf_Text")[0] as XMLNode;
            // LMForConf is internal to the game assembly.
            Func<string, string> combinLang = str => (string)typeof(LM).Assembly.GetType("LMForConf").GetMethod("combinLang").Invoke(null, new object[] { str, pRow });
            Assert.Equal("Production +12.5% for 1h", combinLang(pRow.GetValue("build_desc>0>_text")));
            Assert.Equal("The Rifleman.", combinLang("unit_desc,@unit_name_1"));
            // The template has no token for the field: the raw field text stands.
            Assert.Equal("unit_name_1,value", combinLang("unit_name_1,value"));
        }

        // The Arabic components fix the text of the components they sit on.
        [Fact]
        public void ArabicComponentsFixTheirText()
        {
            Session.Start();
            int nLang = LM.CURRENT_LANG;
            List<GameObject> pObjects = new List<GameObject>();
            try
            {
                LM.CURRENT_LANG = 1;
                GameObject pInput = new GameObject("Input");
                pObjects.Add(pInput);
                InputField pField = pInput.AddComponent<InputField>();
                Text pLabel = Child(pInput, "Text").AddComponent<Text>();
                pLabel.alignment = TextAnchor.MiddleLeft;
                pField.textComponent = pLabel;
                pLabel.gameObject.AddComponent<ArabAllignment>();
                Engine.Frame();
                pField.text = "سلام";
                Assert.True(Session.Until(() => pField.text == "\uFEE1\uFEFC\uFEB3" && pLabel.alignment == TextAnchor.MiddleRight, 3));
                pField.text = "abc";
                Assert.True(Session.Until(() => pLabel.alignment == TextAnchor.MiddleLeft, 3));
                Assert.Equal("abc", pField.text);

                GameObject pMesh = new GameObject("Mesh");
                pObjects.Add(pMesh);
                pMesh.AddComponent<TextMesh>();
                pMesh.AddComponent<Fix3dTextCS>().text = "لا 12";

                LM.CURRENT_LANG = 3;
                GameObject pPanel = new GameObject("Panel");
                pObjects.Add(pPanel);
                Text pTitle = Child(pPanel, "Title").AddComponent<Text>();
                pTitle.alignment = TextAnchor.UpperLeft;
                pTitle.gameObject.AddComponent<TFont>();
                GameObject pLater = Child(pPanel, "Later");
                pLater.AddComponent<Text>();
                TFont pLaterFont = pLater.AddComponent<TFont>();
                pLaterFont.setAlignmentWhenStart = false;
                pLaterFont.setAlignmentWhenUpdate = true;
                GameObject pTap = Child(pInput, "Tap");
                pTap.AddComponent<Image>();
                pTap.AddComponent<Button>();
                pTap.AddComponent<ArabInput>().inputField = pField;
                Engine.Frame();

                Assert.Equal("\u0661\u0662 \uFEFB", pMesh.GetComponent<TextMesh>().text);
                Assert.Equal(TextAnchor.UpperRight, pTitle.alignment);
                Assert.NotNull(pLater.GetComponent<ArabAllignment>());
                Assert.True(pTap.activeSelf);
                Assert.Equal(0f, pTap.GetComponent<Image>().color.a);
            }
            finally
            {
                LM.CURRENT_LANG = nLang;
                pObjects.ForEach(UnityEngine.Object.Destroy);
                Engine.Frame();
            }
        }

        // A bitmap number (the shop's cash amounts) shows one glyph per digit or comma, and none for a character
        // without a glyph.
        [Fact]
        public void BitmapNumberShowsAGlyphPerKnownCharacterOnly()
        {
            GameObject pPanel = new GameObject("BitmapFontPanel");
            try
            {
                BitmapFontPanel pFont = pPanel.AddComponent<BitmapFontPanel>();
                pFont.FontImages = new Sprite[11];
                for (int i = 0; i < 11; i++)
                {
                    pFont.FontImages[i] = Resources.Load<Sprite>("CoreTests/glyph" + i);
                }
                pFont.text = "1,7x";
                Image[] pImages = pPanel.GetComponentsInChildren<Image>();
                Assert.Equal(new[] { pFont.FontImages[1], pFont.FontImages[10], pFont.FontImages[7] }, Array.ConvertAll(pImages, p => p.sprite));
            }
            finally
            {
                UnityEngine.Object.Destroy(pPanel);
                Engine.Frame();
            }
        }

        // Names from the language file, amounts from the logged-in player.
        [Fact]
        public void ResourceNamesAndShortAmountsOfThePlayer()
        {
            Session.Start();
            data.DBBaseInfo pBase = LoginService.Instance.loginInfo.home_user_data.base_info;
            Assert.Equal("Stone", UserResourceUtil.GetResourceName(1));
            Assert.Equal(pBase.source1, UserResourceUtil.GetResourceValue(1));
            Assert.Equal((ulong)pBase.cash, UserResourceUtil.GetResourceValue(6));
            Assert.Equal(UserResourceUtil.GetFormated(pBase.source3), UserResourceUtil.GetResourceValueForShort(3));
        }

        [Theory]
        [InlineData(999UL, "999")]
        [InlineData(1500UL, "1.50K")]
        [InlineData(12000UL, "12.0K")]
        [InlineData(123456UL, "123K")]
        [InlineData(1234567UL, "1.23M")]
        [InlineData(2500000000UL, "2.50G")]
        [InlineData(3000000000000UL, "3.00T")]
        public void ShortAmountTakesItsUnitAndThreeDigits(ulong uValue, string strShort)
        {
            Assert.Equal(strShort, UserResourceUtil.GetFormated(uValue));
        }

        [Fact]
        public void SplitSkipsEmptySegmentsAndParsesByType()
        {
            Assert.Equal(new List<int> { 1, 2 }, SplitToIntList.split("1||2|"));
            Assert.Empty(SplitToIntList.split(" "));
            Assert.Equal(new List<ulong> { 5000000000UL, 7UL }, SplitToIntList.splitToUlong("5000000000,7", ','));
            Assert.Equal(new List<uint> { 3u, 4u }, SplitToList.Split<uint>("3|4"));
            Assert.Equal(new List<string> { "a", "b" }, SplitToList.Split<string>("a|b|"));
            Assert.Empty(SplitToList.Split<int>(null));
        }

        // Escape closes the top view registered through DestroyWhenBackKey; with none open it asks
        // to quit, and confirming on Android quits.
        [Fact]
        public void BackKeyClosesTopViewElseAsksToQuit()
        {
            Session.Start();
            GameObject pKeys = GameObject.FindGameObjectWithTag("KeyManager");
            bool bOwnKeys = pKeys == null;
            if (bOwnKeys)
            {
                pKeys = new GameObject("KeyManager");
                pKeys.tag = "KeyManager";
                pKeys.AddComponent<KeyManager>();
            }
            KeyManager pKeyManager = pKeys.GetComponent<KeyManager>();
            GameObject pBelow = new GameObject("Below");
            pBelow.AddComponent<DestroyWhenBackKey>();
            Engine.Frame();
            GameObject pTop = new GameObject("Top");
            pTop.AddComponent<DestroyWhenBackKey>();
            Engine.Frame();
            try
            {
                Engine.HoldKey(KeyCode.Escape);
                Engine.Frame();
                Assert.True(pTop == null);
                Assert.False(pBelow == null);
                Assert.Equal(new List<GameObject> { pBelow }, pKeyManager.viewOrders);
                UnityEngine.Object.Destroy(pBelow);
                Engine.Frame();

                Engine.HoldKey(KeyCode.Escape);
                Engine.Frame();
                GameObject pAlert = GameObject.Find("Alert");
                Assert.NotNull(pAlert);
                Assert.Equal(LM.getText("com@quitGame"), pAlert.transform.Find("Text").GetComponent<Text>().text);
                Engine.HoldKey(KeyCode.Escape);
                Engine.Frame();
                Assert.Single(pKeyManager.viewOrders);

                RuntimePlatform ePlatform = Application.platform;
                Application.platform = RuntimePlatform.Android;
                pAlert.transform.Find("OKBtn").GetComponent<Button>().onClick.Invoke();
                Application.platform = ePlatform;
                Engine.Frame();
                Assert.True(Engine.QuitRequested);
                Assert.True(pAlert == null);
                Assert.Empty(pKeyManager.viewOrders);
            }
            finally
            {
                if (bOwnKeys)
                {
                    UnityEngine.Object.Destroy(pKeys);
                }
                Engine.Frame();
            }
            // The quit request stops nothing here: the session goes on.
            Session.Start();
        }

        // The loading overlay opens once (a second show keeps it), shows its text and goes on hide.
        [Fact]
        public void LoadingOverlayShowsItsTextUntilHidden()
        {
            Session.Start();
            StageLoading.show();
            GameObject pOverlay = StageLoading.instance;
            try
            {
                Assert.NotNull(pOverlay);
                StageLoading.show();
                Assert.Same(pOverlay, StageLoading.instance);
                StageLoading.setTxt("Loading 50%");
                Engine.Frame();
                Assert.Equal("Loading 50%", pOverlay.transform.Find("Panel/Text").GetComponent<Text>().text);
                Assert.Equal("Loading 50%", StageLoading.getTxt());
                StageLoading.hide();
                Engine.Frame();
                Assert.True(pOverlay == null && StageLoading.instance == null);
            }
            finally
            {
                UnityEngine.Object.Destroy(pOverlay);
                Engine.Frame();
            }
        }

        // Both dispatchers: every listener of the name at once (even when one removes itself), and an
        // equal delegate (same target and method) takes a listener off.
        [Fact]
        public void DispatchersCallEveryListenerAndRemoveAnEqualDelegate()
        {
            List<string> pCalls = new List<string>();
            EventDispatcher pLower = new EventDispatcher();
            Listener pA = new Listener("a", pCalls);
            Listener pB = new Listener("b", pCalls);
            pLower.addEventListener("e", pA.OnEvent);
            pLower.addEventListener("e", pB.OnEvent);
            pLower.addEventListener("other", pA.OnEvent);
            pA.pOnce = pLower;
            pLower.dispatchEvent("e", 1);
            Assert.Equal(new[] { "a:e:1", "b:e:1" }, pCalls);
            pCalls.Clear();
            pLower.dispatchEvent("e", 2);
            Assert.Equal(new[] { "b:e:2" }, pCalls);
            pLower.removeAllEventListeners(pB);
            pCalls.Clear();
            pLower.dispatchEvent("e", 3);
            pLower.dispatchEvent(new TEvent("other", 4));
            Assert.Equal(new[] { "a:other:4" }, pCalls);

            Probe.GetInstance.AddEventListener("e", pA.OnEvent);
            Probe.GetInstance.AddEventListener("e", pB.OnEvent);
            Probe.GetInstance.RemoveEventListener("e", new Action<TEvent>(pA.OnEvent));
            pCalls.Clear();
            Probe.GetInstance.DispatchEvent("e", 5);
            Assert.Equal(new[] { "b:e:5" }, pCalls);
            Probe.GetInstance.Dispose();
        }

        class Probe : TInstanceWithEventDispatcher<Probe>
        {
        }

        class Listener
        {
            readonly string m_strName;
            readonly List<string> m_pCalls;
            public EventDispatcher pOnce;

            public Listener(string strName, List<string> pCalls)
            {
                m_strName = strName;
                m_pCalls = pCalls;
            }

            public void OnEvent(TEvent e)
            {
                m_pCalls.Add(m_strName + ":" + e.name + ":" + e.data);
                if (pOnce != null)
                {
                    pOnce.removeEventListener(e.name, OnEvent);
                    pOnce = null;
                }
            }
        }

        // DelayCall: not before its delay on the frame clock, then once, with its param; a call made
        // from a callback waits for a later frame.
        [Fact]
        public void DelayCallRunsOnceAfterItsDelay()
        {
            Session.Start();
            List<object> pCalls = new List<object>();
            // A fresh frame first: the first frame after a pause steps the clock by the whole pause.
            Engine.Frame();
            float fStart = Time.time;
            float fCalledAt = -1f;
            DelayCall.call(p =>
            {
                pCalls.Add(p);
                fCalledAt = Time.time;
                DelayCall.call(q => pCalls.Add(q), 0f, "next");
            }, 1f, "first");
            Engine.Frame();
            Assert.Empty(pCalls);
            Assert.True(Session.Until(() => pCalls.Count > 0, 5));
            Assert.True(fCalledAt - fStart >= 1f);
            Assert.Equal(new object[] { "first" }, pCalls);
            Engine.Frame();
            Engine.Frame();
            Assert.Equal(new object[] { "first", "next" }, pCalls);
        }

        // The XML paths the loaders use: tag lists from the root, an index, an attribute, the text;
        // a missing step gives null.
        [Fact]
        public void XmlPathQueriesReachListsAttributesAndText()
        {
            XMLNode pRoot = new XMLParser().Parse("\uFEFF<?xml version=\"1.0\"?><Tab><row id=\"7\"><name>a</name></row><row id=\"8\"><name>b &amp; c</name></row></Tab>");
            XMLNodeList pRows = pRoot.GetNodeList("Tab>0>row");
            Assert.Equal(2, pRows.Count);
            XMLNode pRow = pRows[1] as XMLNode;
            Assert.Equal("8", pRow.GetValue("@id"));
            Assert.Equal("b & c", pRow.GetValue("name>0>_text"));
            Assert.Equal("a", pRoot.GetValue("Tab>0>row>0>name>0>_text"));
            Assert.Null(pRoot.GetValue("Tab>0>row>2>name>0>_text"));
            Assert.Null(pRow.GetValue("missing>0>_text"));
        }

        // Shaping: joining forms by position, lam-alef ligatures, and right-to-left layout with
        // digits kept in their order.
        [Theory]
        [InlineData("بيت", false, "\uFE96\uFEF4\uFE91")]
        [InlineData("سلام", false, "\uFEE1\uFEFC\uFEB3")]
        [InlineData("لأ", false, "\uFEF7")]
        [InlineData("بيت 12", false, "12 \uFE96\uFEF4\uFE91")]
        [InlineData("بيت 12", true, "\u0661\u0662 \uFE96\uFEF4\uFE91")]
        [InlineData("no arabic 12", true, "no arabic 12")]
        public void ArabicFixerShapesAndOrders(string strText, bool bHinduNumbers, string strFixed)
        {
            Assert.Equal(strFixed, ArabicFixer.Fix(strText, false, bHinduNumbers));
        }

        // FadeOutTile: DOFade after its delay over its duration, then OnComplete hides the tile.
        [Fact]
        public void TweenFadesOverItsDurationThenCompletes()
        {
            Session.Start();
            GameObject pTile = new GameObject("Tile");
            Image pImage = pTile.AddComponent<Image>();
            pTile.AddComponent<FadeOutTile>();
            try
            {
                float fStart = Time.time;
                bool bBetween = false;
                Assert.True(Session.Until(() =>
                {
                    bBetween |= pImage.color.a > 0f && pImage.color.a < 1f;
                    return !pTile.activeSelf;
                }, 5));
                Assert.True(bBetween);
                Assert.Equal(0f, pImage.color.a);
                Assert.True(Time.time - fStart >= 0.6f - 0.05f);
            }
            finally
            {
                UnityEngine.Object.Destroy(pTile);
                Engine.Frame();
            }
        }

        // src/ of the checkout, found from this file's path as the compiler saw it.
        static string SrcDir([CallerFilePath] string strThisFile = "")
        {
            return Path.Combine(Path.GetDirectoryName(strThisFile), "..", "..", "src");
        }

        static GameObject Child(GameObject pParent, string strName)
        {
            GameObject pChild = new GameObject(strName);
            pChild.transform.SetParent(pParent.transform, false);
            return pChild;
        }
    }
}
