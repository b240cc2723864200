/*
 * Checks the translation service over a live chat socket. A counter on the socket's server
 * messages records how many translation answers arrive for each source text, which tells fresh
 * requests apart from merged or cached ones. Each test runs inside WithTranslation, so the enable
 * flag and the target code are restored even when an assertion throws; any counter is unsubscribed
 * in finally. Session.Until is used as a wait that reports whether its condition came true, and
 * with () => false as a plain delay. GUID suffixes keep each test's text away from translations
 * cached by earlier runs.
 */
using System;
using System.Collections.Generic;
using chat;
using data;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using TranslateRequest = Assets.Scripts.translate.service.TranslateRequest;

namespace Game.Tests
{
    /// <summary>Translation over the chat socket and the chat row that uses it.
    /// The chat stand-in answers "[target] text" with the detected source language.</summary>
    public class ChatTests
    {
        static TranslateService Service
        {
            get { return TranslateService.GetInstance; }
        }

        /// <summary>
        /// xUnit builds a new instance for every test, so Session.Start runs before each one.
        /// </summary>
        public ChatTests()
        {
            Session.Start();
        }

        /// <summary>Runs body with translation on and the given target, then puts both settings back.</summary>
        static void WithTranslation(string target, Action body)
        {
            // Both settings are read before anything changes so the finally block can put back
            // exactly what was there; status 1 enables translation, and 0 disables it.
            bool enabled = LocalizationConfProxy.GetInstance.IsTranslateEnable;
            string oldTarget = LocalizationConfProxy.GetInstance.GetCurrentTranslateCode();
            Service.ChangeTranslateStatus(1);
            Service.ChangeTranslateTarget(target);
            try
            {
                body();
            }
            finally
            {
                Service.ChangeTranslateTarget(oldTarget);
                Service.ChangeTranslateStatus(enabled ? 1 : 0);
            }
        }

        /// <summary>Counts the chat server's translation answers per source text.</summary>
        static Dictionary<string, int> CountAnswers(out SocketWrapperChat.SeverMsgDelegate handler)
        {
            Dictionary<string, int> answers = new Dictionary<string, int>();
            // Only RspTranslator replies are counted, keyed by the reply's source text, so traffic
            // for other texts does not disturb a test's counts; the handler goes out so the caller
            // can unsubscribe it.
            handler = info =>
            {
                if (info.cmd == ChatCmdID.RspTranslator)
                {
                    string text = info.rsp_translator.src_text;
                    answers[text] = (answers.TryGetValue(text, out int n) ? n : 0) + 1;
                }
            };
            SocketWrapperChat.Instance.OnSeverMsg += handler;
            return answers;
        }

        /// <summary>
        /// Gives 0 for a text that has had no answer yet, instead of throwing like the indexer.
        /// </summary>
        static int Answers(Dictionary<string, int> answers, string text)
        {
            return answers.TryGetValue(text, out int n) ? n : 0;
        }

        /// <summary>
        /// Walks a slash-separated path from root, creating any missing GameObject on the way, and
        /// returns the last node's component of type T, adding one if absent; for "txt/Button", txt
        /// is found or made under root, then Button under txt.
        /// </summary>
        static T Child<T>(GameObject root, string path) where T : Component
        {
            Transform t = root.transform;
            foreach (string name in path.Split('/'))
            {
                Transform next = t.Find(name);
                if (next == null)
                {
                    next = new GameObject(name).transform;
                    next.SetParent(t, false);
                }
                t = next;
            }
            return t.GetComponent<T>() ?? t.gameObject.AddComponent<T>();
        }

        // The service started after login translates a line; a second caller for the same text joins the pending
        // request, a third is answered from the cache; a new target asks again in that language; off rejects.
        [Fact]
        public void TranslateLineMergesPendingCachesAndFollowsSettings()
        {
            // The service and the socket must already be up from the session login, or none of the
            // later answers can come.
            Assert.True(Service.IsInit, "TranslateService initialised by the start after login");
            Assert.True(SocketWrapperChat.Instance.isConnected, "chat socket connected on login");
            string text = "Hold the bridge " + Guid.NewGuid().ToString("N");
            Dictionary<string, int> answers = CountAnswers(out SocketWrapperChat.SeverMsgDelegate handler);
            try
            {
                WithTranslation("en", () =>
                {
                    List<TranslateVO> done = new List<TranslateVO>();
                    // The second call is made before the first is answered, so it joins the same
                    // pending request.
                    Service.Translate(text, vo => done.Add(vo));
                    Service.Translate(text, vo => done.Add(vo));
                    Assert.True(Session.Until(() => done.Count == 2), "both callers answered");
                    // Both callers get the same result: translated text, the target code, and the
                    // source code reported by the server.
                    Assert.All(done, vo => Assert.Equal(("[en] " + text, "en", "en"), (vo.strTranslation, vo.strToCode, vo.strFromCode)));

                    // The third call is answered from the cache within the call itself, so the
                    // count is 3 without any wait.
                    Service.Translate(text, vo => done.Add(vo));
                    Assert.Equal(3, done.Count);
                    // The pause gives a stray request time to be answered, so the count of 1
                    // proves the server was asked only once.
                    Session.Until(() => false, 0.3f);
                    Assert.Equal(1, Answers(answers, text));

                    // After a target change the cached "en" result is not reused; a second server
                    // answer and a "[zh]" text are expected.
                    Service.ChangeTranslateTarget("zh");
                    Service.Translate(text, vo => done.Add(vo));
                    Assert.True(Session.Until(() => done.Count == 4), "asked again for the new target");
                    Assert.Equal("[zh] " + text, done[3].strTranslation);
                    Assert.Equal(2, Answers(answers, text));

                    // With translation off, the error callback runs at once with a null request,
                    // no success callback fires and no request reaches the server.
                    Service.ChangeTranslateStatus(0);
                    List<TranslateRequest> errors = new List<TranslateRequest>();
                    Service.Translate(text, vo => done.Add(vo), null, r => errors.Add(r));
                    Assert.Equal(new TranslateRequest[] { null }, errors);
                    Session.Until(() => false, 0.3f);
                    Assert.Equal(4, done.Count);
                    Assert.Equal(2, Answers(answers, text));
                });
            }
            finally
            {
                SocketWrapperChat.Instance.OnSeverMsg -= handler;
            }
        }

        // Join: the disconnect command disposes the service; the login after the reconnect must start it again.
        [Fact]
        public void TranslationWorksAgainAfterReconnect()
        {
            // The current scene is remembered so the return to it after the reconnect can be
            // detected.
            string scene = Application.loadedLevelName;
            Session.Server.DisconnectClients();
            Assert.True(Session.Until(() => Application.loadedLevelName == "ReconnectingScene"), "reconnect scene");
            // The reconnect view is created here only if the reconnect scene did not already
            // supply one.
            if (UnityEngine.Object.FindObjectOfType<ReconnectingView>() == null)
            {
                ReconnectingView.create();
            }
            // The test waits for both the original scene and a connected chat socket, since
            // translation needs the socket.
            Assert.True(Session.Until(() => Application.loadedLevelName == scene && SocketWrapperChat.Instance.isConnected), "logged in again");
            WithTranslation("en", () =>
            {
                TranslateVO result = null;
                Service.Translate("Regroup " + Guid.NewGuid().ToString("N"), vo => result = vo);
                Assert.True(Session.Until(() => result != null, 5), "translated after the reconnect");
            });
        }

        // Loading an alliance board has the board service ask for every message's translation.
        [Fact]
        public void AllianceBoardLoadTranslatesEveryMessage()
        {
            Dictionary<string, int> answers = CountAnswers(out SocketWrapperChat.SeverMsgDelegate handler);
            List<UnionSpeakInfo> board = null;
            // The success event carries the loaded board as a list of UnionSpeakInfo.
            Action<TEvent> onBoard = e => board = (List<UnionSpeakInfo>)e.data;
            AllianceReviewService.GetInstance.AddEventListener(AllianceReviewService.ON_GET_ALLIANCE_REVIEW_SUCCESS, onBoard);
            try
            {
                WithTranslation("ru", () =>
                {
                    AllianceReviewService.GetInstance.ReqGetAllianceReview(LoginService.Instance.loginInfo.union_data.union_id);
                    // The wait ends only when the board is non-empty and every message's text has
                    // exactly one counted answer.
                    Assert.True(Session.Until(() => board != null && board.Count > 0
                        && board.TrueForAll(s => Answers(answers, s.desc) == 1)), "each message translated");
                    foreach (UnionSpeakInfo speak in board)
                    {
                        TranslateVO cached = null;
                        // Each message must now be served from the cache during the call; a miss
                        // would leave cached null and fail the next line.
                        Service.Translate(speak.desc, vo => cached = vo);
                        Assert.Equal("[ru] " + speak.desc, cached.strTranslation);
                    }
                });
            }
            finally
            {
                AllianceReviewService.GetInstance.RemoveEventListener(AllianceReviewService.ON_GET_ALLIANCE_REVIEW_SUCCESS, onBoard);
                SocketWrapperChat.Instance.OnSeverMsg -= handler;
            }
        }

        // A chat row asks for its line's translation and shows it, the button flips back to the original;
        // a line already in the target language keeps its text and hides the button.
        [Theory]
        [InlineData("Привет, отряд", true)]
        [InlineData("Hello squad", false)]
        public void ChatRowShowsTranslationOrHidesButtonForSameLanguage(string word, bool translated)
        {
            GameObject row = new GameObject("MyChatRender");
            try
            {
                WithTranslation("en", () =>
                {
                    // The child objects are created before MyChatRender is added, so they already
                    // exist when the component arrives.
                    row.AddComponent<CanvasGroup>();
                    Text text = Child<Text>(row, "txt/wordTxt");
                    Button button = Child<Button>(row, "txt/Button");
                    Child<Image>(row, "txt/Button");
                    foreach (string path in new[] { "txt/nameInfo/vipIcon", "icon/Image" })
                    {
                        Child<Image>(row, path);
                    }
                    foreach (string path in new[] { "txt/nameInfo/nameTxt", "txt/timeTxt", "txt/bg1", "txt/bg2" })
                    {
                        Child<Text>(row, path);
                    }
                    MyChatRender render = row.AddComponent<MyChatRender>();
                    string line = word + " " + Guid.NewGuid().ToString("N");
                    // Setting data is what sets off the row's translation request, as the waits
                    // below show.
                    render.data = new ChatInfo { user = 10002, word = line, uer_name = "Mira", char_time = (uint)LoginService.Instance.serverTime };

                    if (translated)
                    {
                        // Russian text is translated into the "en" target, the button stays
                        // visible, and SwitchLanguage brings back the original line.
                        Assert.True(Session.Until(() => text.text == "[en] " + line), "translation shown");
                        Assert.True(button.gameObject.activeSelf);
                        render.SwitchLanguage();
                        Assert.Equal(line, text.text);
                    }
                    else
                    {
                        // An English line already matches the target, so the row hides the button
                        // and keeps the original text.
                        Assert.True(Session.Until(() => !button.gameObject.activeSelf), "button hidden");
                        Assert.Equal(line, text.text);
                    }
                });
            }
            finally
            {
                // The row is destroyed even when an assertion fails, so no test leaves it in the
                // scene.
                UnityEngine.Object.Destroy(row);
            }
        }

        // An error answer reaches every merged caller's error callback and frees the text, so a retry asks again.
        [Fact]
        public void ErrorAnswerReachesEveryMergedCallerAndRetryAsksAgain()
        {
            string text = "Retreat " + Guid.NewGuid().ToString("N");
            WithTranslation(string.Empty, () =>
            {
                List<TranslateRequest> errors = new List<TranslateRequest>();
                int completed = 0;
                Service.Translate(text, vo => completed++, null, r => errors.Add(r));
                Service.Translate(text, vo => completed++, null, r => errors.Add(r));
                // Both merged callers receive the same request object, which still carries the
                // source text.
                Assert.True(Session.Until(() => errors.Count == 2), "both error callbacks");
                Assert.Same(errors[0], errors[1]);
                Assert.Equal(text, errors[0].pTranslateVO.strText);

                // After an error the text is neither pending nor cached, so this call sends a new
                // request; no success callback runs at any point.
                Service.Translate(text, vo => completed++, null, r => errors.Add(r));
                Assert.True(Session.Until(() => errors.Count == 3), "retry sent and answered");
                Assert.Equal(0, completed);
            });
        }

        // A request still on its way when the target changes is dropped; its late answer must not be
        // cached as the text's translation into the new target.
        [Fact]
        public void LateAnswerInOldLanguageIsNotCachedForNewTarget()
        {
            string text = "Scout the east " + Guid.NewGuid().ToString("N");
            Dictionary<string, int> answers = CountAnswers(out SocketWrapperChat.SeverMsgDelegate handler);
            try
            {
                WithTranslation("en", () =>
                {
                    int dropped = 0;
                    // This request is sent for "en", and the target changes before its answer
                    // arrives.
                    Service.Translate(text, vo => dropped++);
                    Service.ChangeTranslateTarget("th");
                    // The test waits for the old answer to come in before asking again, so a
                    // wrongly cached result would already be in place.
                    Assert.True(Session.Until(() => Answers(answers, text) == 1), "late answer arrived");

                    TranslateVO result = null;
                    // The new call must reach the server for "th"; the dropped request's callback
                    // must never run.
                    Service.Translate(text, vo => result = vo);
                    Assert.True(Session.Until(() => result != null), "answered");
                    Assert.Equal("[th] " + text, result.strTranslation);
                    Assert.Equal(0, dropped);
                });
            }
            finally
            {
                SocketWrapperChat.Instance.OnSeverMsg -= handler;
            }
        }
    }
}
