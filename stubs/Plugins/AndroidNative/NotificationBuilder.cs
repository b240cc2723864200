// Stand-in for the Android Native plugin's local-notification builder: what one notification
// shows (id, title, message), when (delay in seconds) and how (sound, vibration).
public class NotificationBuilder
{
    private readonly int _id;
    private readonly string _title;
    private readonly string _message;
    private readonly int _time;
    private readonly bool _soundEnable;
    private readonly bool _vibrationEnable;

    public NotificationBuilder(int id, string title, string message, int time, bool soundEnable, bool vibrationEnable)
    {
        _id = id;
        _title = title;
        _message = message;
        _time = time;
        _soundEnable = soundEnable;
        _vibrationEnable = vibrationEnable;
    }

    public int Id { get { return _id; } }
    public string Title { get { return _title; } }
    public string Message { get { return _message; } }
    public int Time { get { return _time; } }
    public bool SoundEnable { get { return _soundEnable; } }
    public bool VibrationEnable { get { return _vibrationEnable; } }
}
