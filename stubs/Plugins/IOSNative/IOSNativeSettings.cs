// Stand-in for the iOS Native plugin's settings asset: a plain object with the plugin-log switch
// (logs on, as the asset's default).
public class IOSNativeSettings
{
    private static IOSNativeSettings s_pInstance;

    public bool DisablePluginLogs = false;

    public static IOSNativeSettings Instance
    {
        get
        {
            if (s_pInstance == null)
            {
                s_pInstance = new IOSNativeSettings();
            }
            return s_pInstance;
        }
    }
}
