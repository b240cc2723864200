/// <summary>
/// Opens the view that fits a mail. Mails with a zero sender UID open MailSystemMessageView for
/// message types 1 and 3 or a ReportLoadingView for type 2, and open nothing for other types. Mails
/// from any other sender open MailMessageView.
/// </summary>
public class CreateMailViewHandle : ACommand
{
	public CreateMailViewHandle()
	{
    }

	public override void excute(object param = null)
	{
        if (param == null) {
            return;
        }
        
        CreateMailViewData viewData = param as CreateMailViewData; 

        if (viewData == null) {
            return;
        }
        
        // pMailVO and its pMessageVO are read without checks, so both must be set; a param of
        // another type is simply ignored.
        if (viewData.pMailVO.nUID_From == 0) {
            switch (viewData.pMailVO.pMessageVO.nType)
            {
                case 1:
                    MailSystemMessageView.Create().InitView(viewData.pMailVO, viewData.pPreView, viewData.pCloseView);
                    break;
                case 2:
                    // The whole data object is passed, so the report view also receives the
                    // preceding view and the view to close.
                    ReportLoadingView.create().initView(viewData, null);
                    break;
                case 3:
                    MailSystemMessageView.Create().InitView(viewData.pMailVO, viewData.pPreView, viewData.pCloseView);
                    break;
            }
            return;
        }
        
        MailMessageView.Create().InitView(viewData.pMailVO, viewData.pPreView, viewData.pCloseView);
    }
}
