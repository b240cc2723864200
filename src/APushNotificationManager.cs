using UnityEngine;
using data;

/// <summary>
/// Base of the platform push managers. GetInstance builds the iOS manager on iPhone and the
/// Android (cloud messaging) manager everywhere else. A subclass sets m_bIsInit and
/// m_strRegistrationID once the device token arrives and calls OnDeviceRegisted; the token then
/// goes to the game server (ReqUpdateDeviceID) as soon as the player is logged in. Login() is
/// called after the game login (NotificationRegistrationManager) and clears the local
/// notifications scheduled for the time the player was away.
/// </summary>
public class APushNotificationManager : TInstance<APushNotificationManager>
{
    private static APushNotificationManager s_pInstance;

    protected string m_strRegistrationID = string.Empty;

    private bool m_bListening;

    public APushNotificationManager()
    {
    }

    public static new APushNotificationManager GetInstance
    {
        get
        {
            if (s_pInstance == null)
            {
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                    s_pInstance = new ApplePushNotificationManager();
                else
                    s_pInstance = new GoogleCloudMessageManager();
            }
            return s_pInstance;
        }
    }

    protected override void OnInitialize()
    {
        if (!m_bListening)
        {
            SocketWrapper.Instance.OnSeverMsg += OnSeverMsg;
            m_bListening = true;
        }
    }

    protected override void OnDispose()
    {
        if (m_bListening && SocketWrapper.hasInstance)
        {
            SocketWrapper.Instance.OnSeverMsg -= OnSeverMsg;
        }
        m_bListening = false;
        if (s_pInstance == this)
        {
            s_pInstance = null;
        }
        base.OnDispose();
    }

    /// <summary>
    /// The device token is known. If the player is already logged in, the login step runs now;
    /// otherwise it runs when NotificationRegistrationManager sees the login.
    /// </summary>
    protected void OnDeviceRegisted()
    {
        DebugUtil.Log("Push token registered: " + m_strRegistrationID);
        if (LoginService.hasInstance && LoginService.Instance.loginInfo != null)
        {
            Login();
        }
    }

    /// <summary>
    /// Subclasses call this only once the device is registered: clears the pending local
    /// notifications and reports the token to the game server.
    /// </summary>
    public virtual void Login()
    {
        CleanLocalNotification();

        if (string.IsNullOrEmpty(m_strRegistrationID) || !LoginService.hasInstance || LoginService.Instance.loginInfo == null)
            return;

        int nDeviceType = Application.platform == RuntimePlatform.IPhonePlayer ? 1 : 2;

        CsInfo pCsInfo = new CsInfo();
        pCsInfo.cmd = CmdID.ReqUpdateDeviceID;
        pCsInfo.ext_info1 = new CsExtInfo1();
        CmdReqUpdateDeviceID pCmd = new CmdReqUpdateDeviceID();
        pCmd.new_device_id = m_strRegistrationID;
        pCmd.type = nDeviceType;
        pCmd.push_type = nDeviceType;
        pCsInfo.ext_info1.req_update_deviceid = pCmd;
        SocketWrapper.Instance.SendData(pCsInfo);
    }

    private void OnSeverMsg(CsInfo pCsInfo)
    {
        if (pCsInfo.cmd != CmdID.RspUpdateDeviceID || pCsInfo.result != 0)
            return;
        if (pCsInfo.ext_info1 == null || pCsInfo.ext_info1.rsp_update_deviceid == null)
            return;
        if (LoginService.Instance.loginInfo != null)
        {
            LoginService.Instance.loginInfo.home_user_data.base_info.device_id = pCsInfo.ext_info1.rsp_update_deviceid.new_device_id;
        }
    }

    /// <summary>
    /// Schedules a local notification nSeconds from now; returns its id (0 when nothing was
    /// scheduled). The platform subclasses hand it to their native plugin.
    /// </summary>
    public virtual int SetLocalNotification(string strTitle, string strMessage, int nSeconds, bool bSoundEnable = true)
    {
        return 0;
    }

    public virtual int SetLocalNotification(NotificationBuilder pNotificationBuilder)
    {
        return 0;
    }

    public virtual int SetLocalNotification(LocalNotificationVO pLocalNotificationVO)
    {
        return 0;
    }

    protected virtual void CleanLocalNotification()
    {
    }
}
