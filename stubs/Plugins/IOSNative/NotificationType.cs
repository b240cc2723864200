// Stand-in for the iOS Native plugin's notification type flags (UIUserNotificationType values),
// tested against IOSNotificationController.AllowedNotificationsType.
public static class NotificationType
{
    public const int None = 0;
    public const int Badge = 1;
    public const int Sound = 2;
    public const int Alert = 4;
}
