using UnityEngine;

/// <summary>
/// The game's start: sets the real classes going in the order the code implies. Languages first,
/// then the config proxies, then login; on login, the parts that nothing else starts.
/// </summary>
public class GameStart : MonoBehaviour
{
    /// <summary>The account the start logs in with.</summary>
    public static string account = "player";

    void Start()
    {
        gameObject.AddComponent<InitLang>();
        gameObject.AddComponent<InitConfig>().init(onConfigComplete, onConfigProgress);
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
        LoginService.Instance.removeEventListener(LoginService.ON_LOGIN_SUCCESS, onLogin);
        Debug.Log("logged in as " + LoginService.Instance.loginInfo.login_name);
        HeartBeatManager.create();
        new GameObject("CheckIsVerifyVer").AddComponent<CheckIsVerifyVer>();
    }
}
