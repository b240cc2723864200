// Stand-in for the Android Native plugin's local-notification manager. No OS.
// Records: ScheduledNotifications (pending, id/title/message/delay/sound/vibration; a new one
// with the id of a pending one replaces it), ShownNotifications (those whose time has come, moved
// there each frame: the tray). CancelAllLocalNotifications empties the pending list,
// HideAllNotifications the tray. LocadAppLaunchNotificationId (sic) answers OnNotificationIdLoaded
// on the next frame with -1: the app was not launched from a notification.
// LoadPendingNotifications answers OnPendingNotificationsLoaded on the next frame.
using System;
using System.Collections.Generic;

public class AndroidNotificationManager : SA_Singleton<AndroidNotificationManager>
{
    public static readonly List<LocalNotificationTemplate> ScheduledNotifications = new List<LocalNotificationTemplate>();
    public static readonly List<LocalNotificationTemplate> ShownNotifications = new List<LocalNotificationTemplate>();

    private static int s_nLastNotificationId = 0;

    public event Action<int> OnNotificationIdLoaded;
    public event Action<List<LocalNotificationTemplate>> OnPendingNotificationsLoaded;

    public int ScheduleLocalNotification(string title, string message, int seconds, bool sound)
    {
        s_nLastNotificationId++;
        return Schedule(s_nLastNotificationId, title, message, seconds, sound, true);
    }

    public int ScheduleLocalNotification(NotificationBuilder builder)
    {
        return Schedule(builder.Id, builder.Title, builder.Message, builder.Time, builder.SoundEnable, builder.VibrationEnable);
    }

    private int Schedule(int id, string title, string message, int seconds, bool sound, bool vibration)
    {
        ScheduledNotifications.RemoveAll(delegate (LocalNotificationTemplate n) { return n.id == id; });

        LocalNotificationTemplate pNotification = new LocalNotificationTemplate();
        pNotification.id = id;
        pNotification.title = title;
        pNotification.message = message;
        pNotification.delaySeconds = seconds;
        pNotification.sound = sound;
        pNotification.vibration = vibration;
        pNotification.fireTime = UnityEngine.Time.time + seconds;
        ScheduledNotifications.Add(pNotification);
        return id;
    }

    public void CancelAllLocalNotifications()
    {
        ScheduledNotifications.Clear();
    }

    public void HideAllNotifications()
    {
        ShownNotifications.Clear();
    }

    public void LocadAppLaunchNotificationId()
    {
        Later(delegate
        {
            if (OnNotificationIdLoaded != null)
            {
                OnNotificationIdLoaded(-1);
            }
        });
    }

    /// <summary>
    /// Answers with the notifications not shown yet; with includeAll, the shown ones too.
    /// </summary>
    public void LoadPendingNotifications(bool includeAll)
    {
        List<LocalNotificationTemplate> pList = new List<LocalNotificationTemplate>(ScheduledNotifications);
        if (includeAll)
        {
            pList.AddRange(ShownNotifications);
        }
        Later(delegate
        {
            if (OnPendingNotificationsLoaded != null)
            {
                OnPendingNotificationsLoaded(pList);
            }
        });
    }

    protected override void Update()
    {
        base.Update();

        float fNow = UnityEngine.Time.time;
        for (int i = 0; i < ScheduledNotifications.Count; )
        {
            LocalNotificationTemplate pNotification = ScheduledNotifications[i];
            if (pNotification.fireTime <= fNow)
            {
                ScheduledNotifications.RemoveAt(i);
                ShownNotifications.Add(pNotification);
            }
            else
            {
                i++;
            }
        }
    }
}
