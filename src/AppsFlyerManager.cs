using UnityEngine;

/// <summary>
/// Install attribution (AppsFlyer SDK): started at launch with the build's keys from
/// PlatformConfig (iOS: developer key and App Store id; Android: developer key), then the launch
/// is reported.
/// </summary>
public class AppsFlyerManager : TInstance<AppsFlyerManager>
{
    protected override void OnInitialize()
    {
        PlatformConfig pConfig = TInstance<PlatformConfig>.GetInstance;
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            AppsFlyer.setAppsFlyerKey(pConfig.AppsFlyer_DevKey);
            AppsFlyer.setAppID(pConfig.AppsFlyer_AppID);
        }
        else
        {
            AppsFlyer.init(pConfig.AppsFlyer_DevKey);
        }
        AppsFlyer.trackAppLaunch();
        m_bIsInit = true;
    }
}
