/// <summary>
/// Android counterpart of the push manager, built on the GoogleCloudMessageService and
/// AndroidNotificationManager singletons. OnInitialize subscribes to the events for registration
/// failure, registration received and message loaded, then initializes push and registers the
/// device. On success, it stores registrationId, sets the init flag and calls OnDeviceRegisted. On
/// failure, it clears the flag and schedules a local notification one second later. A flagged Login
/// asks for the notification id the app was launched with. The SetLocalNotification overloads pass
/// either the title, message, delay and sound flag or a builder to ScheduleLocalNotification, and
/// return its id or 0.
/// </summary>
public class GoogleCloudMessageManager : APushNotificationManager
{
    public GoogleCloudMessageManager()
        :base()
    {
    }

    protected override void OnInitialize()
    {
        base.OnInitialize();
        SA_Singleton<GoogleCloudMessageService>.instance.addEventListener("cloud_message_service_registration_failed", OnRegFailed);
        SA_Singleton<GoogleCloudMessageService>.instance.addEventListener("cloud_message_service_registration_recived", OnRegstred);
        SA_Singleton<GoogleCloudMessageService>.instance.addEventListener("cloud_message_loaded", OnMessageLoaded);

        // Registration is started only after the three listeners are attached, so its result
        // events reach the handlers.
        SA_Singleton<GoogleCloudMessageService>.instance.InitPushNotifications();
        SA_Singleton<GoogleCloudMessageService>.instance.RgisterDevice();
    }

    protected override void OnDispose()
    {
        // Handlers are detached only when the service singleton exists, so disposal does not go
        // through instance when there is none.
        if (SA_Singleton<GoogleCloudMessageService>.HasInstance)
        {
            SA_Singleton<GoogleCloudMessageService>.instance.removeEventListener("cloud_message_service_registration_failed", OnRegFailed);
            SA_Singleton<GoogleCloudMessageService>.instance.removeEventListener("cloud_message_service_registration_recived", OnRegstred);
            SA_Singleton<GoogleCloudMessageService>.instance.removeEventListener("cloud_message_loaded", OnMessageLoaded);
        }

        base.OnDispose();
    }

    void OnRegFailed()
    {
        // With the flag cleared, Login does nothing.
        m_bIsInit = false;

        // Instead of a remote push, this schedules a local notification with localized title and
        // text, 1 second from now.
        SetLocalNotification(LM.getText("com@LocalNotification1"), LM.getText("com@LocalNotification2"), 1);

		if (DebugUtil.EnableLog)
            AN_PoupsProxy.showMessage("Reg Failed", "GCM Registration failed :(");

        // The popup appears only when logging is enabled, but this log line is always written.
        DebugUtil.Log("Reg Failed GCM Registration failed :(");
    }

    void OnRegstred()
    {
        m_bIsInit = true;
        m_strRegistrationID = SA_Singleton<GoogleCloudMessageService>.instance.registrationId;

		if (DebugUtil.EnableLog)
            AN_PoupsProxy.showMessage("Regstred", "GCM REG ID: " + m_strRegistrationID);

        OnDeviceRegisted();
    }

    void OnNotificationIdLoaded(int nNotificationid)
    {
        // A value of -1 ends the handler; pending notifications are not loaded and nothing is
        // logged.
        if(nNotificationid == -1)
        {
            return;
        }

        SA_Singleton<AndroidNotificationManager>.instance.LoadPendingNotifications(false);

        if (DebugUtil.EnableLog)
            AN_PoupsProxy.showMessage("Loaded", "App was laucnhed with notification id: " + nNotificationid);

        DebugUtil.Log("App was laucnhed with notification id: " + nNotificationid);
    }

    void OnMessageLoaded()
    {
		if (DebugUtil.EnableLog)
            AN_PoupsProxy.showMessage("Message Loaded", "Last GCM Message: " + SA_Singleton<GoogleCloudMessageService>.instance.lastMessage);

        DebugUtil.Log("Last GCM Message: " + SA_Singleton<GoogleCloudMessageService>.instance.lastMessage);
    }

    public override void Login()
    {
        if(m_bIsInit)
        {
            base.Login();
            // Removing before adding keeps a single subscription, however many times Login
            // succeeds.
            SA_Singleton<AndroidNotificationManager>.instance.OnNotificationIdLoaded -= OnNotificationIdLoaded;
            SA_Singleton<AndroidNotificationManager>.instance.OnNotificationIdLoaded += OnNotificationIdLoaded;
            // The result of this request arrives through OnNotificationIdLoaded.
            SA_Singleton<AndroidNotificationManager>.instance.LocadAppLaunchNotificationId();
        }
    }

    public override int SetLocalNotification(string strTitle, string strMessage, int nSeconds, bool bSoundEnable = true)
    {
        int nNotificationId = 0;
        // Unlike the iOS manager, this call also passes the title.
        nNotificationId = SA_Singleton<AndroidNotificationManager>.instance.ScheduleLocalNotification(strTitle, strMessage, nSeconds, bSoundEnable);
        return nNotificationId;
    }

    public override int SetLocalNotification(NotificationBuilder pNotificationBuilder)
    {
        int nNotificationId = 0;

        if (pNotificationBuilder != null)
            nNotificationId = SA_Singleton<AndroidNotificationManager>.instance.ScheduleLocalNotification(pNotificationBuilder);

        return nNotificationId;
    }

    public override int SetLocalNotification(LocalNotificationVO pLocalNotificationVO)
    {
        int nNotificationId = 0;

        // Flag 1 is the case in which GetNotificationBuilderBuilder returns null, so this check
        // means a null builder is never scheduled.
        if (pLocalNotificationVO.nPushFlag != 1)
            nNotificationId = SA_Singleton<AndroidNotificationManager>.instance.
                                ScheduleLocalNotification(pLocalNotificationVO.GetNotificationBuilderBuilder());
        return nNotificationId;
    }

    protected override void CleanLocalNotification()
    {
        SA_Singleton<AndroidNotificationManager>.instance.CancelAllLocalNotifications();
        // This cancels notifications that are still scheduled and also hides those already shown.
        SA_Singleton<AndroidNotificationManager>.instance.HideAllNotifications();
    }
}
