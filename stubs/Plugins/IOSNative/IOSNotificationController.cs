// Stand-in for the iOS Native plugin's notification controller. No OS: it grants every request.
// RequestNotificationPermissions allows Alert|Sound|Badge and, on the next frame, raises
// "device_token_received" with a generated 64-hex-digit device token (IssuedTokens records them).
// ScheduleNotification keeps the notification in ScheduledNotifications (id, message, delay, sound,
// badges) and raises OnNotificationScheduleResult (success) on the next frame;
// CancelAllLocalNotifications empties the list.
using System;
using System.Collections.Generic;

public class IOSNotificationController : ISN_Singleton<IOSNotificationController>
{
    public const string DEVICE_TOKEN_RECEIVED = "device_token_received";

    public static readonly List<ISN_LocalNotification> ScheduledNotifications = new List<ISN_LocalNotification>();
    public static readonly List<string> IssuedTokens = new List<string>();

    private static int s_nAllowedNotificationsType = NotificationType.None;
    private static int s_nLastNotificationId = 0;

    public event Action<ISN_Result> OnNotificationScheduleResult;

    public static int AllowedNotificationsType
    {
        get { return s_nAllowedNotificationsType; }
    }

    public void RequestNotificationPermissions()
    {
        s_nAllowedNotificationsType = NotificationType.Alert | NotificationType.Sound | NotificationType.Badge;

        string strToken = Guid.NewGuid().ToString("N") + Guid.NewGuid().ToString("N");
        IssuedTokens.Add(strToken);
        Later(delegate { dispatch(DEVICE_TOKEN_RECEIVED, new IOSNotificationDeviceToken(strToken)); });
    }

    public int ScheduleNotification(int time, string message, bool sound, int badges)
    {
        s_nLastNotificationId++;

        ISN_LocalNotification pNotification = new ISN_LocalNotification();
        pNotification.id = s_nLastNotificationId;
        pNotification.message = message;
        pNotification.delaySeconds = time;
        pNotification.sound = sound;
        pNotification.badges = badges;
        pNotification.fireTime = UnityEngine.Time.time + time;
        ScheduledNotifications.Add(pNotification);

        Later(delegate
        {
            if (OnNotificationScheduleResult != null)
            {
                OnNotificationScheduleResult(new ISN_Result(true));
            }
        });
        return pNotification.id;
    }

    public void CancelAllLocalNotifications()
    {
        ScheduledNotifications.Clear();
    }
}
