using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using data;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>Issue 9 (area G): the mailbox fetched on login, list and paging, read/save/delete,
    /// the mail router (G1), the report loader and its routing (G5), report titles (G8).</summary>
    public class MailTests
    {
        /// <summary>One of the stand-in server's seeded mails, from the mailbox loaded after login.</summary>
        static MailVO Mail(string kind)
        {
            Session.Start();
            Predicate<MailVO> match;
            switch (kind)
            {
                case "player": match = m => m.nUID_From == 10002; break;
                case "welcome": match = m => m.nUID_From == 0 && m.nMessageID == 1; break;
                case "alliance": match = m => m.nUID_From == 0 && m.nMessageID == 3; break;
                case "battle": match = m => m.nType == 3 && m.pParamList.Contains("com@res11"); break;
                case "missile": match = m => m.nMessageID == 43; break;
                // The newest report without parameters: the scout report (detail type 4).
                default: match = m => m.nType == 3 && m.nMessageID == 2 && m.pParamList.Count == 0; break;
            }
            Assert.True(Session.Until(() => MailSession.GetInstance.pMailList.Exists(match)), kind + " mail loaded");
            return MailSession.GetInstance.pMailList.Find(match);
        }

        /// <summary>Loads the first page again (new MailVO objects from the server's records).</summary>
        static void Reload()
        {
            MailVO first = MailSession.GetInstance.GetMailVOByIndex(1);
            MailService.GetInstance.GetMailList(MailService.ALL_TYPE, 1, MailService.PAGE_SIZE);
            Assert.True(Session.Until(() => MailSession.GetInstance.GetMailVOByIndex(1) != first), "reloaded");
        }

        /// <summary>The type and method that asked for a prefab (the frame above the engine's Instantiate).</summary>
        static string PrefabAskedBy(Exception e)
        {
            foreach (System.Diagnostics.StackFrame frame in new System.Diagnostics.StackTrace(e).GetFrames())
            {
                MethodBase method = frame.GetMethod();
                if (method != null && method.DeclaringType != null && method.DeclaringType.Assembly == typeof(MailVO).Assembly)
                    return method.DeclaringType.Name + "." + method.Name;
            }
            return null;
        }

        [Fact]
        public void MailboxIsFetchedOnLoginAndPaged()
        {
            Mail("player");
            MailSession session = MailSession.GetInstance;
            List<int> all = session.pMailList.Select(m => m.nInstID).ToList();
            Assert.True(all.Count >= 7 && all.Count == session.nEndIndex, "whole mailbox on the first page");
            for (int i = 0; i < all.Count; i++)
            {
                Assert.Equal(i + 1, session.pMailList[i].nIndex);
                Assert.True(i == 0 || session.pMailList[i - 1].uSendTime >= session.pMailList[i].uSendTime, "newest first");
            }

            try
            {
                MailService.GetInstance.GetMailList(MailService.ALL_TYPE, 1, 3);
                Assert.True(Session.Until(() => session.nLoadCount == 3), "first page of three");
                Assert.Equal(all.Count, session.nEndIndex);
                MailService.GetInstance.GetMoreMail();
                Assert.True(Session.Until(() => session.nLoadCount == all.Count), "next page appended");
                Assert.Equal(all, session.pMailList.Select(m => m.nInstID));
                Assert.Equal(Enumerable.Range(1, all.Count), session.pMailList.Select(m => m.nIndex));
                Assert.Same(session.pMailList[4], session.GetMailVOByIndex(5));
                Assert.Null(session.GetMailVOByIndex(all.Count + 1));
            }
            finally
            {
                Reload();
            }
        }

        [Fact]
        public void SentMailIsReadSavedAndDeletedThroughServer()
        {
            Mail("player");
            string text = "note " + Guid.NewGuid().ToString("N");
            MailService.GetInstance.SendMail(LoginService.Instance.userID, "Note", text);
            MailVO mail = null;
            Assert.True(Session.Until(() => (mail = MailSession.GetInstance.pMailList.Find(m => m.strMessage == text)) != null), "own mail arrives");
            Assert.Equal(1, mail.nIndex);
            Assert.Equal("Note", mail.strTitle);
            Assert.False(mail.bIsReaded || mail.bIsSaved);

            MailService.GetInstance.ReadMail(mail);
            Assert.True(mail.bIsReaded);
            MailVO saved = null;
            Action<TEvent> onSave = e => saved = e.data as MailVO;
            MailService.GetInstance.AddEventListener(MailService.ON_SAVE_MAIL_SUCCESS, onSave);
            MailService.GetInstance.SaveMail(mail);
            bool ok = Session.Until(() => saved != null);
            MailService.GetInstance.RemoveEventListener(MailService.ON_SAVE_MAIL_SUCCESS, onSave);
            Assert.True(ok, "saved");
            Assert.Same(mail, saved);
            Assert.True(mail.bIsSaved);

            Reload();
            mail = MailSession.GetInstance.pMailList.Find(m => m.strMessage == text);
            Assert.True(mail.bIsReaded && mail.bIsSaved, "read and saved on the server");

            int count = MailSession.GetInstance.nLoadCount;
            CmdRspDelMail deleted = null;
            Action<TEvent> onDelete = e => deleted = e.data as CmdRspDelMail;
            MailService.GetInstance.AddEventListener(MailService.ON_DELETE_MAIL_SUCCESS, onDelete);
            MailService.GetInstance.DeleteMail(mail);
            ok = Session.Until(() => deleted != null);
            MailService.GetInstance.RemoveEventListener(MailService.ON_DELETE_MAIL_SUCCESS, onDelete);
            Assert.True(ok, "deleted");
            Assert.Equal(new[] { mail.nInstID }, deleted.index);
            Assert.Equal(count - 1, MailSession.GetInstance.nLoadCount);
            Assert.Equal(count - 1, MailSession.GetInstance.nEndIndex);
            Assert.Equal(Enumerable.Range(1, count - 1), MailSession.GetInstance.pMailList.Select(m => m.nIndex));

            Reload();
            Assert.DoesNotContain(MailSession.GetInstance.pMailList, m => m.strMessage == text);
        }

        /// <summary>G1: the viewers are prefab screens (absent here), so the prefab load throws; the
        /// stack of that throw shows which viewer's create() the router chose.</summary>
        [Theory]
        [InlineData("welcome", "MailSystemMessageView.Create")]
        [InlineData("alliance", "MailSystemMessageView.Create")]
        [InlineData("battle", "ReportLoadingView.create")]
        public void RouterOpensTheViewerOfEachKindOfMail(string kind, string viewer)
        {
            CreateMailViewData data = new CreateMailViewData();
            data.pMailVO = Mail(kind);
            ArgumentException e = Assert.Throws<ArgumentException>(() => new CreateMailViewHandle().excute(data));
            Assert.Equal(viewer, PrefabAskedBy(e));
        }

        /// <summary>The report loader as CreateMailViewHandle opens it; its prefab is absent, so the
        /// test builds the one child it reads.</summary>
        static GameObject Loader(MailVO mail)
        {
            GameObject root = new GameObject("ReportLoadingView");
            root.AddComponent<PreView>();
            GameObject top = new GameObject("ViewTopUI");
            top.transform.SetParent(root.transform, false);
            GameObject name = new GameObject("nameTxt");
            name.transform.SetParent(top.transform, false);
            name.AddComponent<Text>();
            CreateMailViewData data = new CreateMailViewData();
            data.pMailVO = mail;
            root.AddComponent<ReportLoadingView>().initView(data, null);
            return root;
        }

        /// <summary>G5: the loader fetches the detail and opens the view of its type. Battle and
        /// missile views are prefab screens: their create() throws inside the reply, and the logged
        /// stack names it.</summary>
        [Theory]
        [InlineData("battle", "BattleResultView.create()")]
        [InlineData("missile", "MissileReportView.create()")]
        [InlineData("scout", "CommonReportView")]
        public void ReportLoaderOpensTheViewOfTheReportType(string kind, string view)
        {
            MailVO mail = Mail(kind);
            TextWriter console = Console.Error;
            StringWriter log = new StringWriter();
            Console.SetError(TextWriter.Synchronized(log));
            GameObject loader = Loader(mail);
            try
            {
                Engine.Frame();
                Assert.Equal(mail.strTitle, loader.transform.Find("ViewTopUI/nameTxt").GetComponent<Text>().text);
                if (view == "CommonReportView")
                {
                    Assert.True(Session.Until(() => GameObject.Find(view) != null && loader == null), "report shown, loader closed");
                    Assert.Equal(mail.strTitle, GameObject.Find(view + "/Text_Title").GetComponent<Text>().text);
                }
                else
                {
                    Assert.True(Session.Until(() => log.ToString().Contains("The Object you want to instantiate is null")), "prefab asked for");
                    Assert.Contains(view, log.ToString());
                }
            }
            finally
            {
                Console.SetError(console);
                UnityEngine.Object.Destroy(loader);
                UnityEngine.Object.Destroy(GameObject.Find("CommonReportView"));
                Engine.Frame();
            }
        }

        [Fact]
        public void ReportLoaderClosesOnReopenAndOnFailedFetch()
        {
            // A report opened a second time closes its loader too.
            MailVO scout = Mail("scout");
            for (int i = 0; i < 2; i++)
            {
                GameObject loader = Loader(scout);
                bool ok = Session.Until(() => GameObject.Find("CommonReportView") != null && loader == null);
                UnityEngine.Object.Destroy(loader);
                UnityEngine.Object.Destroy(GameObject.Find("CommonReportView"));
                Engine.Frame();
                Assert.True(ok, "report shown, loader closed (open " + (i + 1) + ")");
            }

            // A mail without a detail: the fetch fails, the alert says so and the loader goes.
            GameObject failing = Loader(Mail("welcome"));
            string message = LM.getText("com@GetMailSimpleInfoFail");
            Func<Alert> alert = () => UnityEngine.Object.FindObjectsOfType<Alert>().FirstOrDefault(a => a.transform.Find("Text").GetComponent<Text>().text == message);
            try
            {
                Assert.True(Session.Until(() => alert() != null), "failure alert");
                Assert.True(Session.Until(() => failing == null, 2), "loader closed");
            }
            finally
            {
                UnityEngine.Object.Destroy(failing);
                if (alert() != null)
                    UnityEngine.Object.Destroy(alert().gameObject);
                Engine.Frame();
            }
        }

        /// <summary>G8: a report's "com@res&lt;id&gt;" parameter names the resource point in its title.</summary>
        [Fact]
        public void ReportTitleNamesItsResourcePoint()
        {
            Assert.Equal("Oil Field", Mail("battle").strTitle);
            Assert.Equal(BattleSourceConfProxy.instance.getBattleSourceVOByID(12).name, MailReportTextReplaceUtil.ReplaceTitle("Battle result", "com@res12"));
            Assert.Equal(MessageConfProxy.GetInstance.GetMessageVOByID(2).strTitle, Mail("scout").strTitle);
        }
    }
}
