// Stand-in for the Android Native plugin's Google Cloud Messaging service. No network.
// InitPushNotifications readies the service; RgisterDevice (sic) then, on the next frame, sets
// registrationId to a generated registration id and raises "cloud_message_service_registration_recived"
// (sic); asked before InitPushNotifications it raises "cloud_message_service_registration_failed".
// Records: Calls (method names in call order), IssuedRegistrationIds.
using System;
using System.Collections.Generic;

public class GoogleCloudMessageService : SA_Singleton<GoogleCloudMessageService>
{
    public const string CLOUD_MESSAGE_SERVICE_REGISTRATION_FAILED = "cloud_message_service_registration_failed";
    public const string CLOUD_MESSAGE_SERVICE_REGISTRATION_RECIVED = "cloud_message_service_registration_recived";

    public static readonly List<string> Calls = new List<string>();
    public static readonly List<string> IssuedRegistrationIds = new List<string>();

    private bool m_bIsInited;
    private string m_strRegistrationId = string.Empty;
    private string m_strLastMessage = string.Empty;

    public string registrationId
    {
        get { return m_strRegistrationId; }
    }

    // No message has arrived: there is no server to send one.
    public string lastMessage
    {
        get { return m_strLastMessage; }
    }

    public void InitPushNotifications()
    {
        Calls.Add("InitPushNotifications");
        m_bIsInited = true;
    }

    public void RgisterDevice()
    {
        Calls.Add("RgisterDevice");

        if (!m_bIsInited)
        {
            Later(delegate { dispatch(CLOUD_MESSAGE_SERVICE_REGISTRATION_FAILED); });
            return;
        }

        string strId = "APA91b" + Guid.NewGuid().ToString("N") + Guid.NewGuid().ToString("N");
        IssuedRegistrationIds.Add(strId);
        Later(delegate
        {
            m_strRegistrationId = strId;
            dispatch(CLOUD_MESSAGE_SERVICE_REGISTRATION_RECIVED);
        });
    }
}
