/*******
 * 全局初始化
 * ****/
using UnityEngine;

public class InitApplication : MonoBehaviour {
	void Awake(){
		// vSyncCount is set to 0 next because Unity ignores targetFrameRate while vsync is on.
		Application.targetFrameRate = 31;
		QualitySettings.vSyncCount = 0;
		// Logging and the local log file are switched on only in development builds, and the
		// HasInstance check keeps the file logger from being initialized twice.
		if (UnityEngine.Debug.isDebugBuild) {
			DebugUtil.EnableLog = true;
			DebugUtil.Log (this);

            if (!LocalLogUtil.HasInstance)
            {
                LocalLogUtil.GetInstance.Initialize();
            }
		}
        APushNotificationManager.GetInstance.Initialize();
        TInstance<TalkingDataManager>.GetInstance.Initialize();
        TInstance<AppsFlyerManager>.GetInstance.Initialize();
        TInstance<HelpShiftManager>.GetInstance.Initialize();
        TInstance<NotificationRegistrationManager>.GetInstance.Initialize();
		TInstanceWithEventDispatcher<PurchaseIDConfProxy>.GetInstance.Initialize();

		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		// Copies the same development-build flag into GameConfig once the services above are
		// initialized.
		GameConfig.isDebugingBuild = UnityEngine.Debug.isDebugBuild;
	}
}
