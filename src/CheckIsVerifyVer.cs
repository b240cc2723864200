/*
 * Waits for a login, fetches the server configuration XML and sets the static isVerifyVer flag
 * when the running app version appears among the verifyVerCoop entries. The login check repeats
 * once a second. Once a login exists, the download starts. A failed download is retried every ten
 * seconds until it succeeds.
 */
using UnityEngine;
using System.Collections;
using XmlParser;

public class CheckIsVerifyVer : MonoBehaviour {

	static CheckIsVerifyVer _instance = null;

	public static bool isVerifyVer = false;


	void Start() {

		// A second copy, such as one created by a scene reload, destroys itself so only the first
		// instance runs the polling coroutine.
		if (_instance != null) {
			
			Destroy(gameObject);
			return;
		}
		
		DontDestroyOnLoad(gameObject);
		
		StartCoroutine(checkIsLogined());
		
		_instance = this;
	}

	IEnumerator checkIsLogined() {
		
		while (true) {
			
			if (LoginService.hasInstance && LoginService.Instance.loginInfo != null) {
				
				StartCoroutine(loadSerXML());
				
				break;
			}
			
			yield return new WaitForSeconds(1);
		}
	}
	
	IEnumerator loadSerXML() {
		
		// The random query value, for example "?a=0.42", gives each request a different URL.
		WWW www = new WWW(GameConfig.SERVER_CONF_URL + "?a=" + Random.Range(0.0f,1.0f));

		yield return www;
		
		if (www.error == null) {

			parseSerXML(www.text);
		}
		else {

			StartCoroutine(tryAg());
		}
	}
	
	IEnumerator tryAg() {
		
		yield return new WaitForSeconds(10);
		
		StartCoroutine(loadSerXML());
	}

	void parseSerXML(string xml){

		XMLParser c = new XMLParser();

		XMLNode rootNode = c.Parse(xml);
		// Only verifyVerCoop entries under the first Servers node are read.
		XMLNodeList verifyVer = rootNode.GetNodeList("Servers>0>verifyVerCoop");

		if (verifyVer == null || verifyVer.Count == 0)
		{
			// A missing or empty list clears the flag.
			isVerifyVer = false;
			return;
		}

		bool update = false;
		int n = (int)verifyVer.Count;
		for (int i = 0; i < n; i++)
		{

			XMLNode node = verifyVer[i] as XMLNode;
			string ver = node.GetValue("_text");

			if (GameConfig.appVer == ver)
			{

				update = true;
				break;
			}
		}

		// When no entry matches, the flag keeps whatever value it already had.
		if (update)
		{

			isVerifyVer = true;
		}
	}


}
