/*
 * Keeps at most one loading overlay alive, instantiated from the "ui/StageLoading" resource and
 * tracked in a static field. Static setTxt, getTxt and hide reach it through that field and do
 * nothing when no overlay exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class StageLoading : MonoBehaviour {

	public Text txt;

	private static GameObject _instance=null;

	void Awake(){
		txt = transform.Find ("Panel/Text").GetComponent<Text> ();
	}

	public static GameObject instance{
		get{
			return _instance;
		}
	}

	public static void show(){
		// Destroy is deferred and _instance is only cleared in OnDestroy, so a show in the same
		// frame after hide returns here without creating an overlay.
		if(_instance!=null){
			return;
		}
		GameObject pfb=Resources.Load<GameObject>("ui/StageLoading");
		_instance=GameObject.Instantiate(pfb) as GameObject;
	}

	void Start(){
		//loigin 场景不需要显示加载框
		if (Application.loadedLevelName == "LoginScene"){
			transform.Find ("viewBG").GetComponent<Image> ().color = new Color (0f, 0f, 0f, 0f);
			transform.Find ("Panel").gameObject.SetActive (false);
		}
	}

	public static void setTxt(string value){
		if(_instance!=null){
			_instance.GetComponent<StageLoading>().txt.text=value;
		}
	}

	public static string getTxt(){
		if(_instance==null){
			return string.Empty;
		}
		return _instance.GetComponent<StageLoading>().txt.text;
	}

	public static void hide()
	{
		if (_instance != null) {
			GameObject.Destroy(_instance);
		}
	}

	void OnDestroy(){
		_instance=null;
	}
}
