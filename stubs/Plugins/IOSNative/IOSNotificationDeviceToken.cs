// Stand-in for the iOS Native plugin's push device token, the payload of the
// "device_token_received" event.
public class IOSNotificationDeviceToken
{
    private readonly string _tokenString;

    public IOSNotificationDeviceToken(string tokenString)
    {
        _tokenString = tokenString;
    }

    public string tokenString
    {
        get { return _tokenString; }
    }
}
