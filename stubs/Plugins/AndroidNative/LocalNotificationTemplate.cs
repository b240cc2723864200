// Stand-in for the Android Native plugin: one local notification held by AndroidNotificationManager
// (id, title, message, delay in seconds, sound, vibration, and the frame time Time.time at which it
// is due).
public class LocalNotificationTemplate
{
    public int id;
    public string title;
    public string message;
    public int delaySeconds;
    public bool sound;
    public bool vibration;
    public float fireTime;
}
