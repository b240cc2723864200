using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using data;
using ProtoBuf;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>In-app purchase from the start, the downloaded offer catalogue and its availability rules;
    /// the shop screens.</summary>
    public class ShopTests
    {
        public ShopTests()
        {
            Session.Start();
        }

        static DBBaseInfo ClientBase
        {
            get { return LoginService.Instance.loginInfo.home_user_data.base_info; }
        }

        static string CatalogueFile
        {
            get { return Path.Combine(Session.Server.WwwRoot, "purchase", "conf_rechargegoods_s.xml"); }
        }

        // The start initialises the Google manager after login. Unpaid, a purchase creates the server's order, asks the
        // store with the order serial as payload and ends in ON_PURCHASE_FAIL; a second purchase meanwhile is refused with
        // its alert. When the test pays the store, the receipt reaches the server, cash rises (ON_CASH_UPDATE), the
        // purchase is consumed and ON_PURCHASE_SUCCESS carries the product.
        [Fact]
        public void PurchaseFailsUnpaidAndSucceedsWithCashWhenTheStorePays()
        {
            AInAppPurchaseManager manager = AInAppPurchaseManager.GetInstance;
            Assert.True(Session.Until(() => manager.IsInit && ProductConfProxy.GetInstance.IsInit), "store and catalogue ready");
            Assert.IsType<GoogleInAPPPurchaseManager>(manager);
            ProductVO product = ProductConfProxy.GetInstance.GetProductVOByID(101);

            GameServer.PlayerState state = Session.Server.State;
            int cash = ClientBase.cash;
            Action restore = SavedForPurchase();
            List<string> events = new List<string>();
            InAPPPurchaseEvent success = null;
            Action<TEvent> record = e => { events.Add(e.name); success = e as InAPPPurchaseEvent ?? success; };
            manager.AddEventListener(AInAppPurchaseManager.ON_PURCHASE_FAIL, record);
            manager.AddEventListener(AInAppPurchaseManager.ON_PURCHASE_SUCCESS, record);
            LoginService.Instance.addEventListener(LoginService.ON_CASH_UPDATE, record);
            try
            {
                manager.Purchase(product);
                manager.Purchase(product);
                string busy = LM.getText("com@ProductPurchasing");
                GameObject alert = GameObject.Find("Alert");
                Assert.Equal(busy, alert.transform.Find("Text").GetComponent<Text>().text);
                alert.transform.Find("OKBtn").GetComponent<Button>().onClick.Invoke();

                Assert.True(Session.Until(() => events.Count > 0), "unpaid result");
                Assert.Equal(new[] { AInAppPurchaseManager.ON_PURCHASE_FAIL }, events);
                string[] attempt = AndroidInAppPurchaseManager.PurchaseAttempts[AndroidInAppPurchaseManager.PurchaseAttempts.Count - 1];
                Assert.Equal("cash_pack_1", attempt[0]);
                Assert.StartsWith("ORD", attempt[1]);
                Assert.False(manager.bIsPurchasing);
                Assert.Equal(cash, ClientBase.cash);

                events.Clear();
                AndroidInAppPurchaseManager.TestPayNext("cash_pack_1");
                manager.Purchase(product);
                Assert.True(Session.Until(() => events.Contains(AInAppPurchaseManager.ON_PURCHASE_SUCCESS)), "paid result");
                Assert.Equal(new[] { LoginService.ON_CASH_UPDATE, AInAppPurchaseManager.ON_PURCHASE_SUCCESS }, events);
                Assert.Same(product, success.pProductVO);
                Assert.Equal(new[] { cash + 100, cash + 100 }, new[] { ClientBase.cash, state.User.base_info.cash });
                Assert.Contains(101, LoginService.Instance.loginInfo.home_user_data.pay.product_id);
                Assert.True(Session.Until(() => AndroidInAppPurchaseManager.ConsumedSkus.Contains("cash_pack_1")), "consumed");
                Assert.False(manager.bIsPurchasing);
            }
            finally
            {
                manager.RemoveEventListener(AInAppPurchaseManager.ON_PURCHASE_FAIL, record);
                manager.RemoveEventListener(AInAppPurchaseManager.ON_PURCHASE_SUCCESS, record);
                LoginService.Instance.removeEventListener(LoginService.ON_CASH_UPDATE, record);
                restore();
            }
        }

        /// <summary>Saves what a purchase changes (cash and pay on both sides, the alliance's gifts); the action waits for
        /// the purchase to end and puts them back.</summary>
        static Action SavedForPurchase()
        {
            GameServer.PlayerState state = Session.Server.State;
            int cash = ClientBase.cash;
            DBPay serverPay = Serializer.DeepClone(state.User.pay);
            DBPay clientPay = Serializer.DeepClone(LoginService.Instance.loginInfo.home_user_data.pay);
            int gifts = state.Union.union_gift_list.Count;
            List<DBUnionGift> clientGifts = LoginService.Instance.loginInfo.union_data.union_gift_list;
            int clientGiftCount = clientGifts.Count;
            return () =>
            {
                Session.Until(() => !AInAppPurchaseManager.GetInstance.bIsPurchasing, 5);
                state.User.base_info.cash = cash;
                ClientBase.cash = cash;
                state.User.pay = serverPay;
                LoginService.Instance.loginInfo.home_user_data.pay = clientPay;
                // The purchase brought the alliance a gift: take it off both sides and rebuild the gift counts as the start does.
                state.Union.union_gift_list.RemoveRange(gifts, state.Union.union_gift_list.Count - gifts);
                clientGifts.RemoveRange(clientGiftCount, clientGifts.Count - clientGiftCount);
                AllianceGiftService.GetInstance.Dispose();
                AllianceGiftService.GetInstance.Initialize();
            };
        }

        static string Label(Transform root, string path)
        {
            return root.Find(path).GetComponent<Text>().text;
        }

        static void Press(Transform root, string path)
        {
            root.Find(path).GetComponent<Button>().onClick.Invoke();
        }

        // A speed-up the player cannot pay opens the shop over the quick buy (hidden); the shop's back button, and
        // the back key, close the shop and show the quick buy again.
        [Fact]
        public void ShopOpenedForMissingCashGoesBackToTheScreenBehind()
        {
            int cash = ClientBase.cash;
            ClientBase.cash = 0;
            ProgressInfo progress = new ProgressInfo { progress_inst = 999, type = ProgressType.BuildProgress, begin = (uint)LoginService.Instance.serverTime, totaltime = 600 };
            GameObject quick = QuickBuyItemView.Create(new QuickBuyData { pProgressInfo = progress }).gameObject;
            try
            {
                foreach (bool key in new[] { false, true })
                {
                    Press(quick.transform, "LayOut/Panel/CashBtn");
                    ShopView shop = UnityEngine.Object.FindObjectOfType<ShopView>();
                    Assert.False(quick.activeSelf);
                    Engine.Frame();
                    if (key)
                        Engine.HoldKey(KeyCode.Escape);
                    else
                        Press(shop.transform, "ViewTopUI/Button_Back");
                    Engine.Frame();
                    Assert.True(shop == null && quick != null && quick.activeSelf, key ? "back key" : "back button");
                }
            }
            finally
            {
                ClientBase.cash = cash;
                UnityEngine.Object.Destroy(quick);
                UnityEngine.Object.Destroy(UnityEngine.Object.FindObjectOfType<ShopView>()?.gameObject);
            }
        }

        // The shop opens from its command with a row of each rank (the rank-3 and rank-2 offers with their gifts,
        // rank 2's price button with the price before its 20 % bonus), the banner carousel and the spending-tier boxes;
        // the timed box's info and the banner's offer pop-up open and close; a paid purchase from the rank-3 row's button
        // raises the cash shown.
        [Fact]
        public void ShopOpensWithRowsOfEachRankBannersAndTierBoxes()
        {
            Assert.True(Session.Until(() => AInAppPurchaseManager.GetInstance.IsInit && ProductConfProxy.GetInstance.IsInit), "store and catalogue ready");
            int cash = ClientBase.cash;
            Action restore = SavedForPurchase();
            new HandleOpenShopCommand().excute(null);
            Transform shop = UnityEngine.Object.FindObjectOfType<ShopView>().transform;
            try
            {
                Transform list = shop.Find("Panel/Mask/List");
                Assert.True(Session.Until(() => list.childCount == 4 && list.GetChild(1).Find("Panel/List").childCount == 3), "offers");
                Assert.Equal(new[] { "ShopRank3Rander", "ShopRank2Rander", "ShopRank1Rander", "ShopRank1Rander" },
                    new[] { 0, 1, 2, 3 }.Select(i => list.GetChild(i).GetComponent<ARender>().GetType().Name));
                Assert.Equal(cash.ToString("N0"), Label(shop, "ViewTopUI/ChargeBtn/Text"));
                Transform gifts = list.GetChild(0).Find("Panel/Panel/List");
                Assert.True(Session.Until(() => gifts.childCount == 3 && Label(gifts.GetChild(0), "Text_Number") == "5"), "rank-3 gifts");
                Assert.Equal(new[] { "Cash Pack", "Speed-up 5 min", "Stone Crate" }, new[] { Label(list.GetChild(0), "Panel_Name/Text_Name"),
                    Label(gifts.GetChild(0), "Text_Name"), Label(gifts.GetChild(1), "Text_Name") });
                Assert.Equal("$ " + (4.99 * 1.2).ToString("0.00"), Label(list.GetChild(1), "Button/Text_Price_Org"));

                Press(shop, "Panel/ActivePriceBox/Button_Info");
                Transform info = UnityEngine.Object.FindObjectOfType<ShopPriceBoxInfoView>().transform;
                Assert.True(Session.Until(() => Label(info, "Panel/Text_Title") == LM.getText("ShopPriceBoxInfoView@ActivePriceBox1")), "tier box info");
                Press(info, "Panel/Button_Close");

                Transform banners = shop.Find("Panel/AdvertPanel/Mask/List");
                Assert.True(Session.Until(() => banners.childCount == 1), "banner of the rank-3 offer");
                Press(banners.GetChild(0), "Button");
                Transform popUp = ShopPopUpView.Instance.transform;
                Assert.True(Session.Until(() => popUp.Find("Panel/Panel/Mask/List").childCount == 3), "offer pop-up gifts");
                Assert.Equal("Cash Pack", Label(popUp, "Panel_Name/Text_Name"));
                Press(popUp, "Button_Close");
                Assert.True(Session.Until(() => ShopPopUpView.Instance == null && info == null), "pop-ups closed");

                AndroidInAppPurchaseManager.TestPayNext("cash_pack_1");
                Press(list.GetChild(0), "Button");
                Assert.True(Session.Until(() => Label(shop, "ViewTopUI/ChargeBtn/Text") == (cash + 100).ToString("N0")), "cash raised");
            }
            finally
            {
                UnityEngine.Object.Destroy(shop.gameObject);
                restore();
            }
        }

        // A player without a pay record has bought nothing and has no points: the offers and both tier boxes show.
        [Fact]
        public void ShopOpensForAPlayerWithoutAPayRecord()
        {
            Assert.True(Session.Until(() => ProductConfProxy.GetInstance.IsInit), "catalogue ready");
            DBPay savedPay = LoginService.Instance.loginInfo.home_user_data.pay;
            LoginService.Instance.loginInfo.home_user_data.pay = null;
            new HandleOpenShopCommand().excute(null);
            Transform shop = UnityEngine.Object.FindObjectOfType<ShopView>().transform;
            try
            {
                string level = LM.getText("AllianceGiftView@Text_Level", 1);
                Assert.True(Session.Until(() => shop.Find("Panel/Mask/List").childCount == 4), "offers");
                Assert.True(Session.Until(() => Label(shop, "Panel/ActivePriceBox/Text_Level") == level && Label(shop, "Panel/ContinuePriceBox/Text_Level") == level), "tier boxes");
            }
            finally
            {
                UnityEngine.Object.Destroy(shop.gameObject);
                Engine.Frame();
                LoginService.Instance.loginInfo.home_user_data.pay = savedPay;
            }
        }

        // On iOS the start's purchase manager is the StoreKit one; when the test pays the store, its receipt for
        // the product passes the server's check and the cash rises. A receipt the server refuses (the served catalogue
        // naming another store product) shows the verify-fail dialog, whose "send mail" mails the encoded report to
        // support once.
        [Fact]
        public void IOSPurchaseGoesThroughStoreKitAndSucceedsWhenTheStorePays()
        {
            AInAppPurchaseManager.GetInstance.Dispose();
            PurchaseIDConfProxy.GetInstance.Dispose();
            Application.platform = RuntimePlatform.IPhonePlayer;
            int cash = ClientBase.cash;
            Action restore = SavedForPurchase();
            bool paid = false;
            Action<TEvent> onPaid = e => paid = true;
            try
            {
                PurchaseIDConfProxy.GetInstance.Initialize();
                AInAppPurchaseManager manager = AInAppPurchaseManager.GetInstance;
                Assert.IsType<AppleInAPPPurchaseManager>(manager);
                manager.Initialize();
                Assert.True(Session.Until(() => manager.IsInit), "StoreKit ready");
                manager.AddEventListener(AInAppPurchaseManager.ON_PURCHASE_SUCCESS, onPaid);
                IOSInAppPurchaseManager.TestPayNext("ios.cash_pack_1");
                manager.Purchase(ProductConfProxy.GetInstance.GetProductVOByID(101));
                Assert.True(Session.Until(() => paid), "paid result");
                Assert.Equal(new[] { cash + 100, cash + 100 }, new[] { ClientBase.cash, Session.Server.State.User.base_info.cash });
                manager.RemoveEventListener(AInAppPurchaseManager.ON_PURCHASE_SUCCESS, onPaid);

                string catalogue = File.ReadAllText(CatalogueFile);
                File.WriteAllText(CatalogueFile, catalogue.Replace("<richargegoods_richargeid>1<", "<richargegoods_richargeid>2<"));
                int dialogs = IOSDialog.Shown.Count, mails = IOSSocialManager.SentMails.Count;
                try
                {
                    IOSInAppPurchaseManager.TestPayNext("ios.cash_pack_1");
                    manager.Purchase(ProductConfProxy.GetInstance.GetProductVOByID(101));
                    Assert.True(Session.Until(() => IOSDialog.Shown.Count > dialogs), "verify-fail dialog");
                }
                finally
                {
                    File.WriteAllText(CatalogueFile, catalogue);
                }
                IOSDialog dialog = IOSDialog.Shown[dialogs];
                Assert.Equal(LM.getText("com@sendMail"), dialog.yes);
                dialog.Answer(IOSDialogResult.YES);
                dialog.Answer(IOSDialogResult.YES);
                Assert.Equal(mails + 1, IOSSocialManager.SentMails.Count);
                string[] mail = IOSSocialManager.SentMails[mails];
                Assert.Equal(new[] { LM.getText("com@ReportProblem"), GameConfig.support_email }, new[] { mail[0], mail[2] });
                string report = Encoding.ASCII.GetString(Convert.FromBase64String(mail[1]));
                Assert.Contains("LoginName : " + LoginService.Instance.loginInfo.login_name + "\n", report);
                string order = Encoding.ASCII.GetString(Convert.FromBase64String(report.Substring(report.IndexOf("Data : ") + 7)));
                Assert.Contains("ProductIdentifier : ios.cash_pack_1\n", order);
            }
            finally
            {
                AInAppPurchaseManager.GetInstance.Dispose();
                PurchaseIDConfProxy.GetInstance.Dispose();
                Application.platform = RuntimePlatform.Android;
                PurchaseIDConfProxy.GetInstance.Initialize();
                AInAppPurchaseManager.GetInstance.Initialize();
                Session.Until(() => AInAppPurchaseManager.GetInstance.IsInit);
                restore();
            }
        }

        // The catalogue comes from GameConfig.PURCHASE_CONF_URL (the server's HTTP folder) through LoadManager; with the
        // file gone the retries run out and ON_FAIL is reported; with it back, ON_COMPLETE and only the offers on sale
        // (105 has ended), best rank first, then less cash. Before the first load no offer is found; a shop opened
        // meanwhile over the quick buy tells of the failure, and its OK closes the shop back to the quick buy. The
        // shop's next retrieve loads it again and clears the failure.
        [Fact]
        public void CatalogueLoadsFromTheDownloadAndFailsWhenTheFileIsMissing()
        {
            List<string> events = new List<string>();
            Action<TEvent> record = e => events.Add(e.name);
            ProductConfProxy proxy;
            int cash = ClientBase.cash;
            GameObject quick = null;
            File.Move(CatalogueFile, CatalogueFile + ".away");
            try
            {
                proxy = Reload(record);
                Assert.Null(proxy.GetProductVOByID(101));
                Assert.Empty(proxy.GetALLAvailableProductVO());
                ClientBase.cash = 0;
                quick = QuickBuyItemView.Create(new QuickBuyData { pProgressInfo = new ProgressInfo { progress_inst = 999, type = ProgressType.BuildProgress, begin = (uint)LoginService.Instance.serverTime, totaltime = 600 } }).gameObject;
                Press(quick.transform, "LayOut/Panel/CashBtn");
                ShopView shop = UnityEngine.Object.FindObjectOfType<ShopView>();
                Assert.True(Session.Until(() => events.Count > 0, 60), "load result");
                Assert.Equal(new[] { ProductConfProxy.ON_FAIL }, events);
                Assert.True(proxy.bLoadFail);
                Assert.Equal(LM.getText("com@ProductLoadFail"), Label(GameObject.Find("Alert").transform, "Text"));
                Press(GameObject.Find("Alert").transform, "OKBtn");
                Engine.Frame();
                Assert.True(shop == null && quick.activeSelf, "shop closed back to the quick buy");
            }
            finally
            {
                ClientBase.cash = cash;
                UnityEngine.Object.Destroy(quick);
                File.Move(CatalogueFile + ".away", CatalogueFile);
            }

            events.Clear();
            proxy.RetrieveProductList();
            Assert.True(Session.Until(() => events.Count > 0), "load result");
            Assert.Equal(new[] { ProductConfProxy.ON_COMPLETE }, events);
            Assert.False(proxy.bLoadFail);
            Assert.Equal(new[] { 101, 102, 103, 104 }, proxy.GetALLAvailableProductVO().ConvertAll(p => p.nID));
            Assert.Equal("Cash Chest", proxy.GetProductVOByID(102).strTitle);
            proxy.RemoveEventListener(ProductConfProxy.ON_COMPLETE, record);
            proxy.RemoveEventListener(ProductConfProxy.ON_FAIL, record);
        }

        /// <summary>A fresh catalogue proxy started as the config start starts it.</summary>
        static ProductConfProxy Reload(Action<TEvent> record)
        {
            ProductConfProxy.GetInstance.Dispose();
            ProductConfProxy proxy = ProductConfProxy.GetInstance;
            proxy.AddEventListener(ProductConfProxy.ON_COMPLETE, record);
            proxy.AddEventListener(ProductConfProxy.ON_FAIL, record);
            proxy.Initialize();
            return proxy;
        }

        // Availability: offer 1 always; 2 unique; 3 shown once 2 is bought; 4 as 3 but hidden once 3 is bought; 5 on sale
        // now; 6 ended. Below show_pay_unlimited_level (5) the show/hide rules apply; from it only uniqueness and time.
        // A player without a pay record (null) has bought nothing.
        [Theory]
        [InlineData(1, null, "1,2,5")]
        [InlineData(1, "", "1,2,5")]
        [InlineData(1, "2", "1,3,4,5")]
        [InlineData(1, "2,3", "1,3,5")]
        [InlineData(12, "", "1,2,3,4,5")]
        public void AvailableOffersFollowLevelPurchasesAndSaleTime(int level, string bought, string expected)
        {
            ProductConfProxy proxy = ProductConfProxy.GetInstance;
            Assert.True(Session.Until(() => proxy.IsInit), "catalogue ready");
            int savedLevel = ClientBase.level;
            DBPay savedPay = LoginService.Instance.loginInfo.home_user_data.pay;
            DBPay pay = bought == null ? null : new DBPay();
            foreach (string id in (bought ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                pay.product_id.Add(int.Parse(id));
                pay.product_level.Add(int.Parse(id));
            }
            StringBuilder xml = new StringBuilder("<Conf_RichargeGoods_Tab>");
            xml.Append(Offer(1, 0, 0, 0, "", "")).Append(Offer(2, 1, 0, 0, "", "")).Append(Offer(3, 0, 0, 0, "2", ""))
                .Append(Offer(4, 0, 0, 0, "2", "3")).Append(Offer(5, 0, 1000, 4000000000u, "", "")).Append(Offer(6, 0, 1000, 2000, "", ""));
            try
            {
                ClientBase.level = level;
                LoginService.Instance.loginInfo.home_user_data.pay = pay;
                proxy.SetSource(xml.Append("</Conf_RichargeGoods_Tab>").ToString());
                Assert.Equal(expected, string.Join(",", proxy.GetALLAvailableProductVO().ConvertAll(p => p.nID)));
            }
            finally
            {
                ClientBase.level = savedLevel;
                LoginService.Instance.loginInfo.home_user_data.pay = savedPay;
                proxy.SetSource(File.ReadAllText(CatalogueFile));
            }
        }

        static string Offer(int id, int unique, uint begin, uint end, string show, string hide)
        {
            return "<Conf_RichargeGoods><richargegoods_id>" + id + "</richargegoods_id><richargegoods_resid>1</richargegoods_resid>"
                + "<richargegoods_inforesid>1</richargegoods_inforesid><richargegoods_markid>1</richargegoods_markid>"
                + "<richargegoods_bannerresid>1</richargegoods_bannerresid><richargegoods_rank>1</richargegoods_rank>"
                + "<richargegoods_isunique>" + unique + "</richargegoods_isunique><richargegoods_begintime>" + begin + "</richargegoods_begintime>"
                + "<richargegoods_endtime>" + end + "</richargegoods_endtime><richargegoods_richargegift>0</richargegoods_richargegift>"
                + "<richargegoods_title>Offer " + id + "</richargegoods_title><richargegoods_subtitle>-</richargegoods_subtitle>"
                + "<richargegoods_ratio>0</richargegoods_ratio><richargegoods_getcashclient>" + (id * 10) + "</richargegoods_getcashclient>"
                + "<richargegoods_richargeid>1</richargegoods_richargeid><richargegoods_showgoods>" + show + "</richargegoods_showgoods>"
                + "<richargegoods_hidegoods>" + hide + "</richargegoods_hidegoods><richargegoods_showimages>1</richargegoods_showimages></Conf_RichargeGoods>";
        }
    }
}
