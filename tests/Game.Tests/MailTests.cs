using System;
using System.Collections.Generic;
using System.Linq;
using data;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>The mailbox fetched on login, list and paging, read/save/delete, the mail router and the viewers it
    /// opens, the report loader and its routing, the reports, report titles.</summary>
    public class MailTests
    {
        /// <summary>The loaded mails, as the viewers page through them (index 1 to nLoadCount).</summary>
        static List<MailVO> Mails()
        {
            return Enumerable.Range(1, MailSession.GetInstance.nLoadCount).Select(MailSession.GetInstance.GetMailVOByIndex).ToList();
        }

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
                // The reports without parameters: the scout report (detail type 4), the newest, and the monster report.
                default: match = m => m.nType == 3 && m.nMessageID == 2 && m.pParamList.Count == 0; break;
            }
            Assert.True(Session.Until(() => Mails().Exists(match)), kind + " mail loaded");
            return kind == "monster" ? Mails().FindLast(match) : Mails().Find(match);
        }

        /// <summary>Loads the first page again (new MailVO objects from the server's records).</summary>
        static void Reload()
        {
            MailVO first = MailSession.GetInstance.GetMailVOByIndex(1);
            MailService.GetInstance.GetMailList(MailService.ALL_TYPE, 1, MailService.PAGE_SIZE);
            Assert.True(Session.Until(() => MailSession.GetInstance.GetMailVOByIndex(1) != first), "reloaded");
        }

        static T Ui<T>(GameObject view, string path) where T : Component
        {
            return view.transform.Find(path).GetComponent<T>();
        }

        static string TextOf(GameObject view, string path)
        {
            return Ui<Text>(view, path).text;
        }

        /// <summary>Opens the mail as its mailbox row does (CreateMailViewHandle), over the screen box; the
        /// opened screen, once up.</summary>
        static GameObject Open(MailVO mail, GameObject box, string view)
        {
            new CreateMailViewHandle().excute(new CreateMailViewData { pMailVO = mail, pPreView = box });
            GameObject go = null;
            Assert.True(Session.Until(() => (go = GameObject.Find(view + "(Clone)")) != null), view + " open");
            return go;
        }

        /// <summary>Presses the button at path and waits until the screen has gone and the next one (if named) is up.</summary>
        static GameObject Press(GameObject view, string path, string next = null)
        {
            Ui<Button>(view, path).onClick.Invoke();
            GameObject go = null;
            Assert.True(Session.Until(() => view == null && (next == null || (go = GameObject.Find(next + "(Clone)")) != null)), path + " -> " + next);
            return go;
        }

        [Fact]
        public void MailboxIsFetchedOnLoginNewestFirst()
        {
            Mail("player");
            MailSession session = MailSession.GetInstance;
            List<int> all = Mails().Select(m => m.nInstID).ToList();
            Assert.True(all.Count >= 6 && all.Count == session.nEndIndex, "whole mailbox on the first page");
            for (int i = 0; i < all.Count; i++)
            {
                Assert.Equal(i + 1, Mails()[i].nIndex);
                Assert.True(i == 0 || Mails()[i - 1].uSendTime >= Mails()[i].uSendTime, "newest first");
            }
        }

        [Fact]
        public void SentMailIsReadSavedAndDeletedThroughServer()
        {
            Mail("player");
            string text = "note " + Guid.NewGuid().ToString("N");
            MailService.GetInstance.SendMail(LoginService.Instance.userID, "Note", text);
            MailVO mail = null;
            Assert.True(Session.Until(() => (mail = Mails().Find(m => m.strMessage == text)) != null), "own mail arrives");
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
            mail = Mails().Find(m => m.strMessage == text);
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
            Assert.Equal(Enumerable.Range(1, count - 1), Mails().Select(m => m.nIndex));

            Reload();
            Assert.DoesNotContain(Mails(), m => m.strMessage == text);
        }

        /// <summary>The player-mail viewer shows the mail and its map mark; next hands over to the system-mail
        /// viewer of the next mail (the mailbox stays hidden), whose next shows the welcome mail with its template
        /// filled; back in either viewer shows the mailbox again. Save and delete in both reach the server, and
        /// delete goes back to the mailbox: the player viewer on a mail the player sends itself, the system viewer
        /// on the welcome mail (which no other test reads).</summary>
        [Fact]
        public void MailViewersPageSaveDeleteAndGoBackToTheMailbox()
        {
            Mail("player");
            string text = "note " + Guid.NewGuid().ToString("N");
            MailService.GetInstance.SendMail(LoginService.Instance.userID, "Note", text);
            MailVO own = null;
            Assert.True(Session.Until(() => (own = Mails().Find(m => m.strMessage == text)) != null), "own mail arrives");
            MailVO mail = Mail("player"), welcome = Mail("welcome");
            welcome.pParamList[0] += "#One"; // a name holding the parameter marker is shown as it is
            GameObject box = new GameObject("MailTests.Box");
            try
            {
                GameObject view = Open(mail, box, "MailMessageView");
                Assert.False(box.activeSelf);
                Assert.True(Session.Until(() => TextOf(view, "Panel/Panel_Top/Text_Title") == "Rally"), "drawn");
                Assert.Equal("Meet me at the rally point.", TextOf(view, "Panel/Mask/List/Panel_Message/Text_Message"));
                Assert.Equal("Mira", TextOf(view, "Panel/Mask/List/Panel_Message/Text_Name"));
                Assert.Equal(mail.nIndex + "/" + MailSession.GetInstance.nLoadCount, TextOf(view, "Panel_Top/Text"));
                Transform marks = view.transform.Find("Panel/Mask/List/Panel_Position");
                Assert.True(Session.Until(() => marks.childCount == 1 && TextOf(marks.GetChild(0).gameObject, "Text_Name") == "Rally point"), "map mark");
                Press(view, "Panel_Top/Button_Back");
                Assert.True(box.activeSelf, "back shows the mailbox");

                view = Open(mail, box, "MailMessageView");
                GameObject system = Press(view, "Panel_Top/Button_Next", "MailSystemMessageView");
                Assert.False(box.activeSelf, "a hand-over leaves the mailbox hidden");
                Ui<Button>(system, "Panel_Top/Button_Next").onClick.Invoke();
                Assert.True(Session.Until(() => TextOf(system, "Panel/Panel_Top/Text_Title") == welcome.strTitle), "welcome drawn");
                Assert.Equal(welcome.pMessageVO.strInfo.Replace(LM.GetParam(0), "Commander#One"), TextOf(system, "Panel/Panel_Message/Text_Message"));
                Press(system, "Panel_Top/Button_Back");
                Assert.True(box.activeSelf, "back shows the mailbox");

                foreach (Tuple<MailVO, string> pair in new[] { Tuple.Create(own, "MailMessageView"), Tuple.Create(welcome, "MailSystemMessageView") })
                {
                    view = Open(pair.Item1, box, pair.Item2);
                    Ui<Button>(view, "Panel/Panel_Top/Button_Save").onClick.Invoke();
                    Assert.True(Session.Until(() => pair.Item1.bIsSaved), pair.Item2 + " saved");
                    Press(view, "Panel/Panel_Top/Button_Delete");
                    Assert.True(box.activeSelf, pair.Item2 + ": delete shows the mailbox");
                    Assert.True(Session.Until(() => !Mails().Exists(m => m.nInstID == pair.Item1.nInstID)), pair.Item2 + " deleted");
                }
                Reload();
                Assert.DoesNotContain(Mails(), m => m.strMessage == text || m.nMessageID == 1);
            }
            finally
            {
                UnityEngine.Object.Destroy(GameObject.Find("MailMessageView(Clone)"));
                UnityEngine.Object.Destroy(GameObject.Find("MailSystemMessageView(Clone)"));
                UnityEngine.Object.Destroy(box);
                Engine.Frame();
            }
        }

        /// <summary>Opens the report mail over box through the loader, which shows the mail's title until the report is
        /// up; the report.</summary>
        static GameObject Report(string kind, GameObject box, string view)
        {
            MailVO mail = Mail(kind);
            GameObject loader = Open(mail, box, "ReportLoadingView"), report = null;
            Assert.True(Session.Until(() => TextOf(loader, "ViewTopUI/nameTxt") == mail.strTitle), "loader title");
            Assert.True(Session.Until(() => loader == null && (report = GameObject.Find(view + "(Clone)")) != null), kind + " report shown, loader closed");
            Assert.False(box.activeSelf);
            return report;
        }

        /// <summary>The battle report shows both sides' troops, the monster report the
        /// monster's HP lost and left and the reward, and its troop detail opens; the missile report shows the
        /// defender, and its detail the defence and shield rows. Back shows the mailbox again.</summary>
        [Fact]
        public void ReportsOpenThroughTheLoaderWithTheirDetail()
        {
            GameObject box = new GameObject("MailTests.Box");
            try
            {
                GameObject report = Report("battle", box, "BattleResultView");
                Assert.True(Session.Until(() => TextOf(report, "titlePanel/Text_2") == Mail("battle").strTitle), "battle drawn");
                string panel = "BattleReportView/mask/Panel/";
                Assert.Contains(LM.getText("com@armyNum:", "900"), TextOf(report, panel + "players/attacker/Text"));
                Assert.Contains(LM.getText("com@armyNum:", "600"), TextOf(report, panel + "players/defender/Text"));
                Press(report, "Panel_Top/Button_Back");
                Assert.True(box.activeSelf, "back shows the mailbox");

                report = Report("monster", box, "BattleResultView");
                Assert.True(Session.Until(() => TextOf(report, panel + "monsterVSPanel/P2/TxtPanel/Text_1") == "-30.00%"), "monster drawn");
                Assert.Equal("70.00%", TextOf(report, panel + "monsterVSPanel/P2/TxtPanel/Slider/Text"));
                Transform rewards = report.transform.Find(panel + "PrizeMaterialPanel");
                string item = TInstance<ItemConfProxy>.GetInstance.GetItemVOByID(101).strName;
                Assert.True(Session.Until(() => rewards.childCount == 2 && TextOf(rewards.GetChild(1).gameObject, "nameTxt") == item), "reward row");
                Ui<Button>(report, panel + "monsterBtnGroup/Button_Detail").onClick.Invoke();
                GameObject detail = GameObject.Find("BattleResultDetailReportView");
                Assert.Equal("20", TextOf(detail, "Render_0/Text_Lose"));
                UnityEngine.Object.Destroy(detail);
                Press(report, "Panel_Top/Button_Back");
                Assert.True(box.activeSelf, "back shows the mailbox");

                report = Report("missile", box, "MissileReportView");
                Assert.True(Session.Until(() => TextOf(report, "mask/list/players/defenceer/player/starter/nameTxt") == "Dorn"), "missile drawn");
                // The defender's research effect is named without its value; its number of marches stays whole.
                Assert.Equal(" + troops in 10 marches\n", TextOf(report, "mask/list/players/defenceer/tecAward/awardTxt"));
                Ui<Button>(report, "mask/list/title/Button_Detail").onClick.Invoke();
                detail = GameObject.Find("MissileReportDetailView(Clone)");
                Transform defence = detail.transform.Find("Panel/mask/list/p2/PlayerTroopRender");
                Assert.True(Session.Until(() => defence.Find("armyList").childCount == 1 && TextOf(defence.Find("armyList").GetChild(0).gameObject, "nameTxt") == LM.getText("com@cityDefence")), "defence row");
                Assert.Equal("Dorn", TextOf(defence.gameObject, "nameTxt"));
                Assert.Equal("60", TextOf(defence.gameObject, "shieldList/FightResultArmyRender/liveTxt"));
                Press(detail, "Panel/Button_Close");
                Press(report, "Panel_Top/Button_Back");
                Assert.True(box.activeSelf, "back shows the mailbox");
            }
            finally
            {
                foreach (string name in new[] { "BattleResultView(Clone)", "MissileReportView(Clone)", "MissileReportDetailView(Clone)", "BattleResultDetailReportView" })
                    UnityEngine.Object.Destroy(GameObject.Find(name));
                UnityEngine.Object.Destroy(box);
                Engine.Frame();
            }
        }

        /// <summary>The report loader as CreateMailViewHandle opens it.</summary>
        static GameObject Loader(MailVO mail)
        {
            ReportLoadingView loader = ReportLoadingView.create();
            loader.initView(new CreateMailViewData { pMailVO = mail }, null);
            return loader.gameObject;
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
            GameObject failing = Loader(Mail("alliance"));
            string message = LM.getText("com@GetMailSimpleInfoFail");
            Func<GameObject> alert = () => GameObject.Find("Alert");
            try
            {
                Assert.True(Session.Until(() => alert() != null), "failure alert");
                Assert.Equal(message, alert().transform.Find("Text").GetComponent<Text>().text);
                Assert.True(Session.Until(() => failing == null, 2), "loader closed");
            }
            finally
            {
                UnityEngine.Object.Destroy(failing);
                UnityEngine.Object.Destroy(alert());
                Engine.Frame();
            }
        }

        /// <summary>A report's "com@res&lt;id&gt;" parameter names the resource point in its title.</summary>
        [Fact]
        public void ReportTitleNamesItsResourcePoint()
        {
            Assert.Equal("Oil Field", Mail("battle").strTitle);
            Assert.Equal(BattleSourceConfProxy.instance.getBattleSourceVOByID(12).name, MailReportTextReplaceUtil.ReplaceTitle("Battle result", "com@res12"));
            Assert.Equal(MessageConfProxy.GetInstance.GetMessageVOByID(2).strTitle, Mail("scout").strTitle);
        }
    }
}
