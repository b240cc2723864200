/*
 * At Start, moves the child named Panel under the global canvas, keeping its world position. While
 * moveable, it then copies this object's position onto the panel every frame; otherwise it copies
 * it only once after Start or after re-enable. Enabling, disabling and destroying this object are
 * passed on to the detached panel, which needs this because it is no longer a child.
 */
using UnityEngine;

/**
 * 把Panel挂到全局Canvas上, 并不停跟随这个节点.
 * */
public class GlobalCanvasDelegate : MonoBehaviour
{
	GameObject _view; // 'Panel'
    bool _invalidate; 

	public bool moveable = true; // 是否会跟随移动

	void Awake(){
        _view = transform.Find("Panel").gameObject;
	}

    void Start()
    {
        if (GlobalCanvas.instance != null)
        {
            _view.GetComponent<RectTransform>().SetParent(GlobalCanvas.instance.transform, true);
            _invalidate = true;
        }
    }

	public GameObject view{
		get{
			if( _view == null ){
				_view = transform.Find( "Panel" ).gameObject;
			}
			return _view;
		}
	}
		
	void Update () {
		if (moveable || _invalidate) {
 			if (_view != null) {
				_view.transform.position = transform.position;
			}
            _invalidate = false;
		}
	}

	void OnDisable(){
		if (_view != null) {
			_view.SetActive (false);
		}
	}

	void OnEnable(){
		if (_view != null) {
            _invalidate = true;
            _view.SetActive (true);
		}
	}

	void OnDestroy(){
		if (_view != null) {
			GameObject.Destroy (_view);
		}
		_view = null;
	}
}
