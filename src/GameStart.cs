using UnityEngine;

/// <summary>
/// The game's start: sets the real classes going in the order the code implies. Languages first,
/// then the config proxies, then login; on login, the parts that nothing else starts.
/// </summary>
public class GameStart : MonoBehaviour
{
    /// <summary>The account the start logs in with.</summary>
    public static string account = "player";

    private bool m_bStarted;

    void Start()
    {
        DontDestroyOnLoad(gameObject);
        // Scenes are not written, so the start makes the scene objects that code reaches: the
        // back-key manager (found by its tag), and those called through their static instance
        // without a null check: the sound player, the input blocker and the UI camera (with the
        // Camera it hands out).
        makeSceneObject<KeyManager>("KeyManager").tag = "KeyManager";
        makeSceneObject<SoundManager>("SoundManager");
        makeSceneObject<BlockCanvas>("BlockCanvas");
        makeSceneObject<UICamera>("UICamera").gameObject.AddComponent<Camera>();
        gameObject.AddComponent<InitLang>();
        gameObject.AddComponent<InitConfig>().init(onConfigComplete, onConfigProgress);
    }

    /// <summary>A plain scene object with its component, kept across scene loads.</summary>
    static T makeSceneObject<T>(string name) where T : Component
    {
        GameObject sceneObject = new GameObject(name);
        DontDestroyOnLoad(sceneObject);
        return sceneObject.AddComponent<T>();
    }

    void onConfigProgress(float progress)
    {
        Debug.Log("config " + Mathf.CeilToInt(progress * 100) + "%");
    }

    void onConfigComplete()
    {
        Debug.Log("config loaded");
        LoginService.Instance.addEventListener(LoginService.ON_LOGIN_SUCCESS, onLogin);
        LoginService.Instance.Login(account);
    }

    void onLogin(TEvent e)
    {
        Debug.Log("logged in as " + LoginService.Instance.loginInfo.login_name);
        // The disconnect command kills BattleService and disposes TranslateService: every login,
        // the reconnect's too, starts them again.
        TranslateService.GetInstance.Initialize();
        object o = BattleService.Instance;
        AllianceCreateAndJoinService.instance.reqMemberSimpleInfo();
        if (m_bStarted)
        {
            return;
        }
        m_bStarted = true;
        HeartBeatManager.create();
        new GameObject("CheckIsVerifyVer").AddComponent<CheckIsVerifyVer>();
        // The scene object that asks for map info after each scene load.
        new GameObject("DetectIsInBattleScene").AddComponent<DetectIsInBattleScene>();

        // Services whose Initialize() nothing else calls.
        AllianceGiftService.GetInstance.Initialize();
        AllianceMemberService.GetInstance.Initialize();
        AllianceReviewService.GetInstance.Initialize();
        HackBaseService.GetInstance.Initialize();
        AInAppPurchaseManager.GetInstance.Initialize();
        PackService.GetInstance.Initialize();
        MailService.GetInstance.Initialize();
        // Services that hook the socket when first used: used now, so they hear replies from the start.
        o = BuildingService.instance;
        o = ProgressService.instance;
        o = CityMonsterService.instance;
        o = SWService.instance;
        o = HeroService.GetInstance;
        o = EventService.GetInstance;
        o = QuestService.instance;

        // The main tutorial while it is not finished, and the side tutorials' checkers.
        if (GameConfig.enableTuto && !TutoConfigProxy.instance.isCompleteTuto)
        {
            gameObject.AddComponent<TutoManager>();
        }
        gameObject.AddComponent<BuildMissileTutoChecker>();
        gameObject.AddComponent<BuildSuperWeaponTutoChecker>();
    }

    // TalkingDataManager is not a MonoBehaviour: the start hands it the engine's pause and quit.
    void OnApplicationPause(bool pause)
    {
        TInstance<TalkingDataManager>.GetInstance.OnApplicationPause(pause);
    }

    void OnApplicationQuit()
    {
        TInstance<TalkingDataManager>.GetInstance.OnApplicationQuit();
    }

    void OnLevelWasLoaded(int level)
    {
        // The reconnect scene's view: scenes are not written, so the start makes it.
        if (Application.loadedLevelName == "ReconnectingScene")
        {
            ReconnectingView.create();
        }
    }
}
