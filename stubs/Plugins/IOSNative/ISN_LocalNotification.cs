// Stand-in for the iOS Native plugin: one local notification scheduled through
// IOSNotificationController (id, message, delay in seconds, sound, badge number, and the frame
// time Time.time at which it is due).
public class ISN_LocalNotification
{
    public int id;
    public string message;
    public int delaySeconds;
    public bool sound;
    public int badges;
    public float fireTime;
}
