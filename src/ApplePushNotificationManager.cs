/// <summary>
/// Connects the shared push-notification base class to the iOS notification controller singleton.
/// OnInitialize subscribes to the "device_token_received" event and then requests notification
/// permissions. When the token arrives, OnTokenReceived detaches itself, stores the token string as
/// the registration ID, sets the init flag and calls OnDeviceRegisted. Login does its work only
/// once that flag is set. The three SetLocalNotification overloads pass the delay, message and
/// sound flag to ScheduleNotification and return its id, or 0 when nothing is scheduled.
/// CleanLocalNotification cancels all local notifications.
/// </summary>
public class ApplePushNotificationManager : APushNotificationManager
{  
    public ApplePushNotificationManager()
        :base()
    {
    }

    protected override void OnInitialize()
    {
        base.OnInitialize();
        // The listener is attached before the permission request, so a token event raised in
        // response to that request still reaches OnTokenReceived.
        ISN_Singleton<IOSNotificationController>.instance.addEventListener("device_token_received", OnTokenReceived);
        ISN_Singleton<IOSNotificationController>.instance.RequestNotificationPermissions();
    }

    protected override void OnDispose()
    {
        // Handlers are detached only when the controller singleton exists, so disposal does not go
        // through instance when there is none.
        if (ISN_Singleton<IOSNotificationController>.HasInstance)
        {
            ISN_Singleton<IOSNotificationController>.instance.removeEventListener("device_token_received", OnTokenReceived);
            ISN_Singleton<IOSNotificationController>.instance.OnNotificationScheduleResult -= OnNotificationScheduleResult;
        }
        base.OnDispose();
    }

    void OnTokenReceived(UnionAssets.FLE.CEvent pCEvent)
    {
        // The handler removes itself on its first call, so a later token event does not repeat
        // registration or call OnDeviceRegisted again.
        ISN_Singleton<IOSNotificationController>.instance.removeEventListener("device_token_received", OnTokenReceived);

        IOSNotificationDeviceToken pIOSNotificationDeviceToken = pCEvent.data as IOSNotificationDeviceToken;

        // This flag is what lets Login proceed; until a token has arrived, Login does nothing.
        m_bIsInit = true;
        m_strRegistrationID = pIOSNotificationDeviceToken.tokenString;

        if (DebugUtil.EnableLog)
            IOSMessage.Create("OnTokenReceived", m_strRegistrationID, LM.getText("com@OK"));

        OnDeviceRegisted();
    }

    /// <summary>
    /// Only logs the outcome. On success, it appends the name of each allowed type whose bit is
    /// set; with the Alert and Sound bits set, the list reads "Alert Sound ".
    /// </summary>
    void OnNotificationScheduleResult(ISN_Result result)
    {
        string messageText = string.Empty;
        if (result.IsSucceeded)
        {
            messageText += "Notification was successfully scheduled\n allowed notifications types: \n";
            if ((IOSNotificationController.AllowedNotificationsType & NotificationType.Alert) != 0)
                messageText += "Alert ";
            if ((IOSNotificationController.AllowedNotificationsType & NotificationType.Sound) != 0)
                messageText += "Sound ";
            if ((IOSNotificationController.AllowedNotificationsType & NotificationType.Badge) != 0)
                messageText += "Badge ";
        }
        else
        {
            messageText += "Notification scheduling failed";
        }
        DebugUtil.Log("On Notification Schedule Result : " + messageText);
    }

    public override void Login()
    {
        // Before the device token is received, even base.Login is skipped.
        if(m_bIsInit)
        {
            base.Login();
            // Subscribed only after a successful login, once however many logins; the handler is
            // removed again in OnDispose.
            ISN_Singleton<IOSNotificationController>.instance.OnNotificationScheduleResult -= OnNotificationScheduleResult;
            ISN_Singleton<IOSNotificationController>.instance.OnNotificationScheduleResult += OnNotificationScheduleResult;
        }
    }

    public override int SetLocalNotification(string strTitle, string strMessage, int nSeconds, bool bSoundEnable = true)
    {
        int nNotificationId = 0;
        // strTitle is not passed on, because this iOS call takes only the delay, message and sound
        // flag.
        nNotificationId = ISN_Singleton<IOSNotificationController>.instance.ScheduleNotification(nSeconds, strMessage, bSoundEnable, 0);
        return nNotificationId;
    }

    public override int SetLocalNotification(NotificationBuilder pNotificationBuilder)
    {
        int nNotificationId = 0;

        // A null builder schedules nothing and returns 0.
        if (pNotificationBuilder != null)
            nNotificationId = ISN_Singleton<IOSNotificationController>.instance.ScheduleNotification(
                                    pNotificationBuilder.Time,
                                    pNotificationBuilder.Message,
                                    pNotificationBuilder.SoundEnable,
                                    0);

        return nNotificationId;
    }

    public override int SetLocalNotification(LocalNotificationVO pLocalNotificationVO)
    {
        int nNotificationId = 0;

        // A push flag of 1 is the value for which LocalNotificationVO builds no notification; here
        // it likewise skips scheduling and returns 0.
        if (pLocalNotificationVO.nPushFlag != 1)
            nNotificationId = ISN_Singleton<IOSNotificationController>.instance.ScheduleNotification(
                                    pLocalNotificationVO.nSecond,
                                    pLocalNotificationVO.strMessage,
                                    pLocalNotificationVO.bSoundEnable,
                                    0);

        return nNotificationId;
    }

    protected override void CleanLocalNotification()
    {
        ISN_Singleton<IOSNotificationController>.instance.CancelAllLocalNotifications();
    }
}
