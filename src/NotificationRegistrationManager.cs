/// <summary>
/// Joins push registration to the game login: once the player is logged in, the push manager's
/// Login() runs (clears the local notifications and reports the device token to the server).
/// </summary>
public class NotificationRegistrationManager : TInstance<NotificationRegistrationManager>
{
    protected override void OnInitialize()
    {
        LoginService.Instance.addEventListener(LoginService.ON_LOGIN_SUCCESS, OnLogin);
        m_bIsInit = true;
    }

    protected override void OnDispose()
    {
        if (LoginService.hasInstance)
        {
            LoginService.Instance.removeEventListener(LoginService.ON_LOGIN_SUCCESS, OnLogin);
        }
        base.OnDispose();
    }

    private void OnLogin(TEvent pTEvent)
    {
        APushNotificationManager.GetInstance.Login();
    }
}
