/// <summary>
/// In-game support (Helpshift SDK): installed at launch with the build's keys from
/// PlatformConfig; ShowFAQ opens the FAQ (settings menu, feedback).
/// </summary>
public class HelpShiftManager : TInstance<HelpShiftManager>
{
    protected override void OnInitialize()
    {
        PlatformConfig pConfig = TInstance<PlatformConfig>.GetInstance;
        Helpshift.HelpshiftSdk.getInstance().install(pConfig.HelpShift_ApiKey, pConfig.HelpShift_Domain, pConfig.HelpShift_AppID);
        m_bIsInit = true;
    }

    public void ShowFAQ()
    {
        Helpshift.HelpshiftSdk.getInstance().showFAQs();
    }
}
