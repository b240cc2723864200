using UnityEngine;

/// <summary>
/// The camera the tutorial pointers (arrow and frame) are drawn with: the scene's "TutoCamera"
/// object, made with an orthographic Camera when the scene has none.
/// </summary>
public class TutoCamera : MonoBehaviour
{
    private static TutoCamera _instance;

    public new Camera camera;

    public static TutoCamera Instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject pObject = GameObject.Find("TutoCamera");
                if (pObject == null)
                {
                    pObject = new GameObject("TutoCamera");
                }
                _instance = pObject.GetComponent<TutoCamera>();
                if (_instance == null)
                {
                    _instance = pObject.AddComponent<TutoCamera>();
                }
            }
            return _instance;
        }
    }

    void Awake()
    {
        _instance = this;
        if (camera == null)
        {
            camera = GetComponent<Camera>();
        }
        if (camera == null)
        {
            camera = gameObject.AddComponent<Camera>();
            camera.orthographic = true;
        }
    }

    void OnDestroy()
    {
        if (_instance == this)
        {
            _instance = null;
        }
    }
}
