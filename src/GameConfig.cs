/*
 * Holds static build flags, server endpoints, map sizes, the reference resolution and resource
 * URLs. The flags are readonly, while the server and source values can be changed at runtime. The
 * URL properties build their path from SOURCE_URL on every read.
 */
using UnityEngine;

public class GameConfig
{
    public static readonly string appVer = "1.0.2";
    public static readonly string sourceVer = "1.0.2";
    public static readonly bool diableGM = true;
    public static readonly bool enableTuto = true;
    public static readonly bool autoLoginEnable = true;
    public static readonly bool enableMusic = true;
    public static readonly bool needUnlockOutterTile = true;
    public static readonly bool autoChooseServer = true;
    public static readonly bool forceEnglish = true;
    public static readonly bool loadObbEnable = true;

    #region server conf
    /// <summary>
    /// Not readonly, so the address (and the ports) can be replaced at runtime.
    /// </summary>
    public static string IP = "203.0.113.10";
    /// <summary>
    /// The game server takes a port of its own, separate from the chat port.
    /// </summary>
    public static int PORT = 9527;

    public static string CHAT_IP = "203.0.113.10";
    public static int CHAT_PORT = 9528;
    #endregion

    #region source conf
    public static string SOURCE_URL = "http://cdn.gamehost.example/tgame2/";
    #endregion

    /// <summary>
    /// The kingdom grid is 16 by 16 tiles, each 4 units wide, set by KINGDOM_TILE_SIZE.
    /// </summary>
    public const int KINGDOM_NUM_W = 16;
    public const int KINGDOM_NUM_H = 16;

    /// <summary>
    /// The city grid is 512 by 512 tiles of 1 unit each.
    /// </summary>
    public const int CITY_NUM_W = 512;
    public const int CITY_NUM_H = 512;
    public const float CITY_TILE_SIZE = 1f;

    public const float KINGDOM_TILE_SIZE = 4f;

    public const int TARGET_FRAMERATE = 31;

    /// <summary>
    /// The reference resolution is portrait: 720 wide by 1280 tall.
    /// </summary>
    public static Vector2 STANDARD_RESOLUTION = new Vector2(720f,1280f);

    #region url conf
    public static readonly string appstore_url = "https://itunes.apple.com/us/app/war-and-peace-wap/idYOUR_APP_ID";
    public static readonly string googleplay_url = "https://play.google.com/store/apps/details?id=YOUR_PACKAGE_ID";
    public static readonly string regain_pwd_url = "http://www.gamesupport.example/";
    public static readonly string support_email = "support@gamesupport.example";
    public static readonly string support_url = "http://www.gamesupport.example/";
    
    /// <summary>
    /// When true, InitConfig logs its load times.
    /// </summary>
    public static bool isDebugingBuild = true;
    
    public static string PURCHASE_CONF_URL {
        get {
            // The value is read fresh each time, so a new SOURCE_URL applies to the next read.
            // SOURCE_URL ends in a slash, so this yields SOURCE_URL + "purchase/".
            return SOURCE_URL + "purchase/";
        }
    }

    public static string EVENT_HISTORY_URL {
        get {
            return SOURCE_URL + "event/history/";
        }
    }
    
    public static string NOTICE_URL
    {
        get
        {
            return SOURCE_URL + "notice/";
        }
    }

    public static string SERVER_CONF_URL
    {
        get
        {
            // This is a single XML file, not a folder path like the other URLs.
            return SOURCE_URL + "server_config.xml";
        }
    }

    #endregion
}
