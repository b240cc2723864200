/*
 * Command that fetches a mail's detail and opens the report view matching its type. excute
 * subscribes to the mail service's success and failure events, then requests the detail. Whichever
 * event arrives unsubscribes both handlers, then either builds a view or shows an alert.
 */
using data;
using System;
using UnityEngine;

public class ReportHandle : ACommand
{
    /// <summary>
    /// Kept from excute so the callbacks know which mail, previous view and closing view to use.
    /// </summary>
    private CreateMailViewData pCreateMailViewData;
    public ReportHandle()
    {
    }

    public override void excute(object param = null)
    {
        // A null param or one that is not a CreateMailViewData is ignored: no listeners are added
        // and no request is sent.
        if (param != null)
        {
            this.pCreateMailViewData = param as CreateMailViewData;
            if (this.pCreateMailViewData != null)
            {
                TInstanceWithEventDispatcher<MailService>.GetInstance.AddEventListener("ON_GET_MAIL_DESC_INFO_SUCCESS", new Action<TEvent>(this.reciveMailDesc));
                TInstanceWithEventDispatcher<MailService>.GetInstance.AddEventListener("ON_GET_MAIL_DESC_INFO_FAIL", new Action<TEvent>(this.reqFail));
                TInstanceWithEventDispatcher<MailService>.GetInstance.GetMailDescInfo(this.pCreateMailViewData.pMailVO);
            }
        }
    }

    private void reciveMailDesc(TEvent e)
    {
        // Unsubscribing first stops this command from handling later detail responses. The new
        // Action instances match the added ones because delegate equality compares target and
        // method.
        TInstanceWithEventDispatcher<MailService>.GetInstance.RemoveEventListener("ON_GET_MAIL_DESC_INFO_SUCCESS", new Action<TEvent>(this.reciveMailDesc));
        TInstanceWithEventDispatcher<MailService>.GetInstance.RemoveEventListener("ON_GET_MAIL_DESC_INFO_FAIL", new Action<TEvent>(this.reqFail));
        MailDesc do2 = e.data as MailDesc;
        // The detail type picks the view. Type 1 opens a battle result with argument 1, and 7, 11
        // and 12 open one with argument 2. Type 2 opens the missile report, and 3 to 6 or any
        // other type open the common report.
        switch (do2.type)
        {
            case 1:
                BattleResultView.create().initView(this.pCreateMailViewData.pMailVO, do2, 1, this.pCreateMailViewData.pPreView, this.pCreateMailViewData.pCloseView);
                return;

            case 2:
                MissileReportView.create().initView(this.pCreateMailViewData.pMailVO, do2, this.pCreateMailViewData.pPreView, this.pCreateMailViewData.pCloseView);
                return;

            case 3:
            case 4:
            case 5:
            case 6:
                CommonReportView.create().initView(this.pCreateMailViewData.pMailVO, do2, this.pCreateMailViewData.      pPreView, this.pCreateMailViewData.pCloseView);
                return;

            case 7:
                BattleResultView.create().initView(this.pCreateMailViewData.pMailVO, do2, 2, this.pCreateMailViewData.pPreView, this.pCreateMailViewData.pCloseView);
                return;

            case 11:
            case 12:
                BattleResultView.create().initView(this.pCreateMailViewData.pMailVO, do2, 2, this.pCreateMailViewData.pPreView, this.pCreateMailViewData.pCloseView);
                return;
        }
        CommonReportView.create().initView(this.pCreateMailViewData.pMailVO, do2, this.pCreateMailViewData.pPreView, this.pCreateMailViewData.pCloseView);
    }

    private void reqFail(TEvent e)
    {
        TInstanceWithEventDispatcher<MailService>.GetInstance.RemoveEventListener("ON_GET_MAIL_DESC_INFO_SUCCESS", new Action<TEvent>(this.reciveMailDesc));
        TInstanceWithEventDispatcher<MailService>.GetInstance.RemoveEventListener("ON_GET_MAIL_DESC_INFO_FAIL", new Action<TEvent>(this.reqFail));
        // On failure no view is created and a localized alert is shown.
        Alert.Show(null, LM.getText("com@GetMailSimpleInfoFail"), null, string.Empty);
    }
}
