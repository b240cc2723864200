/*
 * Checks what the game's start-up and platform code hand to the SDK classes, which keep lists of
 * what they were given (Calls, ScheduledNotifications, ChargeRequests, Accounts, Begun), and
 * compares what the client sent with the server's copy of the player through ServerBase. Every
 * test begins from Session.Start in the constructor and runs on Android by default. The iOS test
 * switches Application.platform, runs InitApplication again and, in finally, disposes the Apple
 * manager and reinitialises the Android one. Tests that schedule notifications, change PlayerPrefs
 * or make purchases undo this in finally blocks.
 */
using System;
using System.IO;
using data;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>Start-up, log file, push tokens and local notifications, analytics, iOS results.</summary>
    public class PlatformTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts through Session.Start.
        /// </summary>
        public PlatformTests()
        {
            Session.Start();
        }

        /// <summary>
        /// The server's copy of the player's base info, where the device id and type the client
        /// reported end up.
        /// </summary>
        static DBBaseInfo ServerBase
        {
            get { return Session.Server.State.User.base_info; }
        }

        // The host's start object runs InitApplication first: frame rate, log switch, log file and every manager.
        [Fact]
        public void StartUpSetsFrameRateAndInitialisesEveryManager()
        {
            // vSyncCount must be 0 as well, because Unity ignores targetFrameRate while vSync is
            // on.
            Assert.Equal(31, Application.targetFrameRate);
            Assert.Equal(0, QualitySettings.vSyncCount);
            Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
            Assert.True(DebugUtil.EnableLog);
            Assert.NotNull(GameObject.Find("LocalLogUtilController"));
            // On the default Android platform, the push manager must be the cloud-messaging type.
            Assert.IsType<GoogleCloudMessageManager>(APushNotificationManager.GetInstance);
            Assert.True(APushNotificationManager.GetInstance.IsInit, "registered for push");
            Assert.Contains("OnStart game-android GooglePlay", TalkingDataGA.Calls);
            // GetRange(0, 2) also checks the order: init is recorded before the launch is tracked.
            Assert.Equal(new[] { "init game-appsflyer-key", "trackAppLaunch" }, AppsFlyer.Calls.GetRange(0, 2));
            Assert.Contains("install game-helpshift-key support.gamehost.example game_platform_android", Helpshift.HelpshiftSdk.Calls);
            Assert.True(TInstance<NotificationRegistrationManager>.GetInstance.IsInit);
            // Id 1 maps to the Android store id, without the prefix that the iOS test expects.
            Assert.Equal("cash_pack_1", PurchaseIDConfProxy.GetInstance.GetPurchaseIDVOByID(1).strPurchaseID);
        }

        // Log lines go to persistentDataPath/Debug.txt a frame later; errors are followed by their stack trace.
        [Fact]
        public void LogFileReceivesLogLinesAndErrorStacks()
        {
            string path = Path.Combine(Application.persistentDataPath, "Debug.txt");
            // A GUID marker, so lines left in Debug.txt by earlier runs cannot match.
            string mark = "platform-log-" + Guid.NewGuid().ToString("N");
            Debug.Log(mark);
            Debug.LogError(mark + "-error");
            // Polls on the error line because it is the later of the two writes, so the plain log
            // line is in the file by then too.
            Assert.True(Session.Until(() => File.Exists(path) && File.ReadAllText(path).Contains("Error|" + mark + "-error"), 5));
            string[] lines = File.ReadAllLines(path);
            // Each line ends in "-Level|message", and the text before the dash is not checked.
            Assert.Contains(lines, l => l.EndsWith("-Log|" + mark));
            int error = Array.FindIndex(lines, l => l.EndsWith("-Error|" + mark + "-error"));
            // The line right after the error begins its stack trace, which is also marked -Error|.
            Assert.Contains("-Error|", lines[error + 1]);
            // The trace names this test method, since it is the one that called Debug.LogError.
            Assert.Contains(lines, l => l.Contains(nameof(LogFileReceivesLogLinesAndErrorStacks)));
        }

        // On Android the cloud-messaging id reaches the server after login; a local notification is scheduled
        // with its title, text and delay; the push login step clears the pending ones.
        [Fact]
        public void AndroidPushTokenReachesServerAndLocalNotificationsAreScheduledAndCleared()
        {
            APushNotificationManager push = APushNotificationManager.GetInstance;
            Assert.True(Session.Until(() =>
            {
                string token = SA_Singleton<GoogleCloudMessageService>.instance.registrationId;
                // The token must be non-empty and held both by the server and by the client's
                // login info, so it went out after login and came back.
                return token.Length > 0 && ServerBase.device_id == token
                    && LoginService.Instance.loginInfo.home_user_data.base_info.device_id == token;
            }), "token at the server");
            // Android reports device type 2, and the iOS test expects 1.
            Assert.Equal(2, ServerBase.device_type);

            int id = push.SetLocalNotification("Base", "Troops ready", 120);
            LocalNotificationTemplate scheduled = AndroidNotificationManager.ScheduledNotifications.Find(n => n.id == id);
            // The call gives no fourth argument, so the schedule must have sound on.
            Assert.Equal(new object[] { "Base", "Troops ready", 120, true }, new object[] { scheduled.title, scheduled.message, scheduled.delaySeconds, scheduled.sound });

            // Logging in through the push manager again has to empty the Android schedule.
            push.Login();
            Assert.Empty(AndroidNotificationManager.ScheduledNotifications);
        }

        // A start object on iOS builds the Apple manager; its device token reaches the server
        // (device type 1); the store ids are the App Store ones; notifications keep text and delay; the push login
        // step clears them.
        [Fact]
        public void IOSStartReportsAppleTokenAndSchedulesLocalNotifications()
        {
            // Dispose first, so that GetInstance can hand out the Apple manager once start-up runs
            // on the new platform.
            APushNotificationManager.GetInstance.Dispose();
            Application.platform = RuntimePlatform.IPhonePlayer;
            GameObject start = new GameObject("PlatformTests.iOSStart");
            try
            {
                // A new start object runs InitApplication again, this time for iOS.
                start.AddComponent<InitApplication>();
                // Waits until the most recently issued token has reached the server.
                Assert.True(Session.Until(() => IOSNotificationController.IssuedTokens.Count > 0
                    && ServerBase.device_id == IOSNotificationController.IssuedTokens[IOSNotificationController.IssuedTokens.Count - 1]), "token at the server");
                APushNotificationManager push = APushNotificationManager.GetInstance;
                Assert.IsType<ApplePushNotificationManager>(push);
                Assert.Equal(1, ServerBase.device_type);
                // A fresh proxy, initialised after the platform switch, reads the iOS product ids.
                PurchaseIDConfProxy iosProducts = new PurchaseIDConfProxy();
                iosProducts.Initialize();
                Assert.Equal("ios.cash_pack_1", iosProducts.GetPurchaseIDVOByID(1).strPurchaseID);

                // A second login (the token's was the first): a notification's schedule result is still reported once.
                push.Login();
                string log = Path.Combine(Application.persistentDataPath, "Debug.txt");
                // Counts the schedule-result lines written to the log file.
                Func<int> reports = () => Array.FindAll(File.ReadAllLines(log), l => l.Contains("On Notification Schedule Result")).Length;
                int before = reports();
                int id = push.SetLocalNotification("Base", "Shield ends soon", 300, false);
                ISN_LocalNotification scheduled = IOSNotificationController.ScheduledNotifications.Find(n => n.id == id);
                Assert.Equal(new object[] { "Shield ends soon", 300, false }, new object[] { scheduled.message, scheduled.delaySeconds, scheduled.sound });
                Assert.True(Session.Until(() => reports() > before, 5), "schedule result");
                // Runs 0.1 s more, so a duplicate report would have time to show up before the
                // count is checked.
                Engine.Run(0.1f);
                Assert.Equal(before + 1, reports());

                push.Login();
                Assert.Empty(IOSNotificationController.ScheduledNotifications);
            }
            finally
            {
                UnityEngine.Object.Destroy(start);
                // Restores Android: dispose the Apple manager, switch the platform back,
                // initialise again, and wait until the server holds type 2 and the cloud-messaging
                // id.
                APushNotificationManager.GetInstance.Dispose();
                Application.platform = RuntimePlatform.Android;
                APushNotificationManager.GetInstance.Initialize();
                Session.Until(() => ServerBase.device_type == 2 && ServerBase.device_id == SA_Singleton<GoogleCloudMessageService>.instance.registrationId);
            }
        }

        // Title = the channel's product name; text from NotificationConfProxy with the name filled in; delay from
        // the timer, the reward's cool-down or the buff; scheduled as built.
        [Fact]
        public void LocalNotificationTextComesFromConfigForProgressRewardAndBuff()
        {
            int now = LoginService.Instance.serverTime;
            string title = LM.getText("ProductName@GooglePlay");

            // Begun now with a total time of 600, so the delay is close to 600; the range 595 to
            // 600 allows for the seconds that pass.
            ProgressInfo research = new ProgressInfo { progress_inst = 77, type = ProgressType.ReseacheProgress, param = "2110", begin = (uint)now, totaltime = 600 };
            LocalNotificationVO vo = new LocalNotificationVO(research);
            // The notification id is taken from progress_inst, 77 here.
            Assert.Equal(new object[] { 77, title, "Missile Technology research complete" }, new object[] { vo.nID, vo.strTitle, vo.strMessage });
            Assert.InRange(vo.nSecond, 595, 600);

            // cost_time 3600, last collected 3000 ago: 3600 - 3000 = 600 left, so the same 595 to
            // 600 range applies.
            vo = new LocalNotificationVO(new DBReward { cost_time = 3600, last_get_time = (uint)(now - 3000) });
            Assert.Equal(new object[] { 998, title, "Your reward is ready to collect" }, new object[] { vo.nID, vo.strTitle, vo.strMessage });
            Assert.InRange(vo.nSecond, 595, 600);

            // For a buff, the delay is the second argument, taken as it is: 1800.
            vo = new LocalNotificationVO(new BuffAdvancedVO { pBuffVO = new BuffVO { strName = "Shield" } }, 1800);
            Assert.Equal(new object[] { 999, title, "Shield is about to run out", 1800 }, new object[] { vo.nID, vo.strTitle, vo.strMessage, vo.nSecond });

            try
            {
                // SetLocalNotification returns the id it scheduled, 999 for a buff.
                Assert.Equal(999, APushNotificationManager.GetInstance.SetLocalNotification(vo));
                LocalNotificationTemplate scheduled = AndroidNotificationManager.ScheduledNotifications.Find(n => n.id == 999);
                Assert.Equal(new object[] { title, "Shield is about to run out", 1800 }, new object[] { scheduled.title, scheduled.message, scheduled.delaySeconds });
            }
            finally
            {
                // Cancels everything, so the buff at id 999 does not carry into the next test.
                SA_Singleton<AndroidNotificationManager>.instance.CancelAllLocalNotifications();
            }
        }

        // The player's push setting of the category: 1 off (nothing scheduled), 2 vibration only, 3 sound too.
        [Theory]
        [InlineData(1, false, false)]
        [InlineData(2, false, true)]
        [InlineData(3, true, true)]
        public void PushSettingChoosesNothingVibrationOrSound(int flag, bool sound, bool vibration)
        {
            // The buff notification reads the pushM_Buff preference when it is scheduled.
            PlayerPrefs.SetInt("pushM_Buff", flag);
            try
            {
                LocalNotificationVO vo = new LocalNotificationVO(new BuffAdvancedVO { pBuffVO = new BuffVO { strName = "Shield" } }, 60);
                int id = APushNotificationManager.GetInstance.SetLocalNotification(vo);
                LocalNotificationTemplate scheduled = AndroidNotificationManager.ScheduledNotifications.Find(n => n.id == 999);
                if (flag == 1)
                {
                    // An id of 0 means nothing was scheduled.
                    Assert.Equal(0, id);
                    Assert.Null(scheduled);
                }
                else
                {
                    Assert.Equal(new[] { sound, vibration }, new[] { scheduled.sound, scheduled.vibration });
                }
            }
            finally
            {
                // Set back to 3, the setting with both sound and vibration.
                PlayerPrefs.SetInt("pushM_Buff", 3);
                SA_Singleton<AndroidNotificationManager>.instance.CancelAllLocalNotifications();
            }
        }

        // TalkingData gets the account at login, the order of a purchase (price from the store config) and the
        // start of a tutorial step.
        [Fact]
        public void TalkingDataReceivesAccountChargeRequestAndTutorialStart()
        {
            // FindLast takes the most recent account record for id 10001.
            TDGAAccount account = TDGAAccount.Accounts.FindLast(a => a.accountId == "10001");
            Assert.Equal(new object[] { AccountType.ANONYMOUS, LoginService.Instance.loginInfo.login_name, 12, "1" },
                new object[] { account.accountType, account.accountName, account.level, account.gameServer });

            AInAppPurchaseManager shop = AInAppPurchaseManager.GetInstance;
            Assert.True(Session.Until(() => shop.IsInit), "store ready (the start initialises it after login)");
            // Only charge requests added after this count belong to this purchase.
            int before = TDGAVirtualCurrency.ChargeRequests.Count;
            shop.Purchase(ProductConfProxy.GetInstance.GetProductVOByID(101));
            try
            {
                Assert.True(Session.Until(() => TDGAVirtualCurrency.ChargeRequests.Count > before), "charge request");
                object[] charge = TDGAVirtualCurrency.ChargeRequests[before];
                // The order id begins with ORD and the user id, and the rest is not checked.
                Assert.StartsWith("ORD10001-", (string)charge[0]);
                // Product id as text, price 0.99 in USD, 100.0 of virtual currency, and the
                // GooglePlay channel.
                Assert.Equal(new object[] { "101", 0.99, "USD", 100.0, "GooglePlay" }, new object[] { charge[1], charge[2], charge[3], charge[4], charge[5] });
            }
            finally
            {
                // Waits for the purchase to finish, then clears the server's Google pay records so
                // the order does not stay on.
                Session.Until(() => !shop.bIsPurchasing);
                Session.Server.State.User.pay.google_pay_info_list = new PayInfo();
            }

            // The engine's pause reaches TalkingData through the start: the session ends and starts again.
            int calls = TalkingDataGA.Calls.Count;
            Engine.Pause(true);
            Engine.Pause(false);
            // GetRange from the earlier count checks that exactly these two calls came next, in
            // this order.
            Assert.Equal(new[] { "OnEnd", "OnStart game-android GooglePlay" }, TalkingDataGA.Calls.GetRange(calls, 2));

            GameObject tutorial = new GameObject("PlatformTests.Tuto");
            try
            {
                tutorial.AddComponent<TutoManager>().startStep = 2;
                // The started step 2 is reported as the mission T_2.
                Assert.True(Session.Until(() => TDGAMission.Begun.Contains("T_2"), 3), "tutorial start");
            }
            finally
            {
                UnityEngine.Object.Destroy(tutorial);
                // The ClickMask object left by the tutorial is destroyed too.
                UnityEngine.Object.Destroy(GameObject.Find("ClickMask"));
            }
        }

        // A picked image arrives as base64 and is decoded to its size; an empty pick is a failed result.
        [Fact]
        public void ImagePickResultDecodesTheImageOrFailsWhenEmpty()
        {
            byte[] png = { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R', 0, 0, 0, 3, 0, 0, 0, 2, 8, 6, 0, 0, 0 };
            // The picker hands the image over as base64 text, and the decoder must find width 3
            // and height 2 in it.
            IOSImagePickResult picked = new IOSImagePickResult(Convert.ToBase64String(png));
            Assert.True(picked.IsSucceeded);
            Assert.Equal(new[] { 3, 2 }, new[] { picked.image.width, picked.image.height });

            // An empty string is how a cancelled pick arrives.
            IOSImagePickResult cancelled = new IOSImagePickResult(string.Empty);
            Assert.True(cancelled.IsFailed);
            Assert.Null(cancelled.image);
        }
    }
}
