using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The view of ReconnectingScene (built in code, no prefab): shows "Reconnecting...", logs in
/// again with the last account, retrying every 5 seconds, and on success returns to the scene the
/// player left (preSceneName, set by HandleDisconnectCommand).
/// </summary>
public class ReconnectingView : MonoBehaviour
{
	public static string preSceneName { get; set; }

	private const float RETRY_SECONDS = 5f;

	public static ReconnectingView create()
	{
		GameObject pGameObject = new GameObject("ReconnectingView");
		GameObject pTextObject = new GameObject("Text");
		pTextObject.transform.SetParent(pGameObject.transform);
		pTextObject.AddComponent<Text>().text = LM.getText("ReconnectingView@Text_Reconnecting");
		return pGameObject.AddComponent<ReconnectingView>();
	}

	void Start()
	{
		LoginService.Instance.addEventListener(LoginService.ON_LOGIN_SUCCESS, OnLoginSuccess);
		TryLogin();
	}

	void TryLogin()
	{
		LoginService.Instance.Relogin();
		Invoke("TryLogin", RETRY_SECONDS);
	}

	void OnLoginSuccess(TEvent e)
	{
		LoginService.Instance.removeEventListener(LoginService.ON_LOGIN_SUCCESS, OnLoginSuccess);
		Application.LoadLevel(preSceneName);
		Destroy(gameObject);
	}

	void OnDestroy()
	{
		if (LoginService.hasInstance)
		{
			LoginService.Instance.removeEventListener(LoginService.ON_LOGIN_SUCCESS, OnLoginSuccess);
		}
	}
}
