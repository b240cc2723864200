/*
 * Runs a singleton overlay camera that follows the target of the sibling FollowRect. It copies the
 * position and orthographic size of the UI camera when the target has a CanvasRenderer, and of the
 * main camera otherwise. It also turns a full-screen blocker, instantiated from _blockAllUIPrefab,
 * on for non-UI targets and when there is no target. isHitMask casts a ray from the mouse through
 * this camera, and the static members report whether an instance exists and what it follows.
 */
using UnityEngine;

public class ClickMask : MonoBehaviour {

    public Transform targetCamTransfrom;
    private Transform myCamTransfrom;
    Camera _targetCamera;
    Camera _myCamera;
    FollowRect _follow;
    public GameObject _blockAllUIPrefab;
    private GameObject _blockObj;
    
    void Awake ()
    {
        // Only the previous component is destroyed, not its GameObject.
        if(_instance != null)
            Destroy (_instance);
        _instance = this;
        myCamTransfrom = transform.Find ("Camera");
        _myCamera = myCamTransfrom.GetComponent<Camera> ();
        _follow = GetComponent<FollowRect> ();
    }

    static ClickMask _instance;
    public static ClickMask instance
    {
        get
        {
            return _instance;
        }
    }
    //不再判断当前hit是否是目标，只要是ClickMask层就判断为击中mask
    public bool isHitMask
    {
        get
        {
            if (_myCamera == null)
                return false;
            // The ray collects every 2D collider under the pointer, and any hit on the "clickMask"
            // layer counts.
            Ray ray = _myCamera.ScreenPointToRay (Input.mousePosition);
            RaycastHit2D[] hit = Physics2D.GetRayIntersectionAll (ray);
            for(int i = 0,max = hit.Length;i < max;i ++)
            {
                RaycastHit2D h = hit [i];
                if (h.collider != null) {
                    string hitLayerStr = LayerMask.LayerToName (h.collider.gameObject.layer);
                    if(hitLayerStr == "clickMask")
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
    void Update ()
    {
        // The blocker is created once, lazily, and destroyed in OnDestroy.
        if (_blockObj == null) {
            _blockObj = Instantiate (_blockAllUIPrefab) as GameObject;
        }
        // With no target the blocker stays on and the camera is not moved.
        if (_follow.target == null) {
            _blockObj.SetActive(true);
            return;
        }
        if (_follow.target.GetComponent<CanvasRenderer> () != null)
        {
            targetCamTransfrom = UICamera.Instance.transform;
            if (_blockObj !=null && _blockObj.activeSelf){
                _blockObj.SetActive(false);
            }
        } else {
            targetCamTransfrom = Camera.main.transform;
            if(_blockObj !=null && _blockObj.activeSelf == false){
                _blockObj.SetActive(true);
            }
        }
        _targetCamera = targetCamTransfrom.GetComponent<Camera>();
        Vector3 pos = targetCamTransfrom.position;
        // The mask camera takes the target camera's x and y but is fixed at z = -1.
        pos.z = -1;
        myCamTransfrom.position = pos;
        _myCamera.orthographicSize = _targetCamera.orthographicSize;
    }

    public static bool hasInstance()
    {
        return _instance != null;
    }
    public static bool running
    {
        get
        {
            // running means an instance exists and its FollowRect currently has a target.
            return hasInstance () && _instance._follow.target != null;
        }
    }
    public static GameObject followTarget
    {
        get
        {
            if(_instance == null)
                return null;
            if(_instance._follow == null)
                return null;
            return _instance._follow.target;
        }
    }

    public Rect getRect()
    {
        return _follow.getLastRect ();
    }

    void OnDestroy ()
    {
        if (_instance == this)
            _instance = null;
        if (_blockObj != null)
            Destroy (_blockObj);
    }
}
