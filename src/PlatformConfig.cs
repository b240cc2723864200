using UnityEngine;

/// <summary>
/// Values that differ per build: the store channel (also the key suffix of the "ProductName@"
/// text used as local notification title), and the ids the analytics, attribution and support
/// SDKs are started with. Chosen from Application.platform when first read.
/// </summary>
public class PlatformConfig : TInstance<PlatformConfig>
{
    public string Channel_Name;

    public string TalkingData_AppID;

    public AccountType TalkingData_AccountType;

    public string AppsFlyer_DevKey;

    public string AppsFlyer_AppID;

    public string HelpShift_ApiKey;

    public string HelpShift_Domain;

    public string HelpShift_AppID;

    public PlatformConfig()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            Channel_Name = "AppStore";
            TalkingData_AppID = "game-ios";
            AppsFlyer_AppID = "game-ios";
            HelpShift_AppID = "game_platform_ios";
        }
        else
        {
            Channel_Name = "GooglePlay";
            TalkingData_AppID = "game-android";
            AppsFlyer_AppID = "game-android";
            HelpShift_AppID = "game_platform_android";
        }
        // Players log in as guests on the device until they bind an account.
        TalkingData_AccountType = AccountType.ANONYMOUS;
        AppsFlyer_DevKey = "game-appsflyer-key";
        HelpShift_ApiKey = "game-helpshift-key";
        HelpShift_Domain = "support.gamehost.example";
    }
}
