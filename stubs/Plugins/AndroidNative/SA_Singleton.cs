// Stand-in for the Android Native plugin's singleton base: the first use of instance makes a
// GameObject named after T holding the one T, kept across scene loads. Records nothing itself.
public abstract class SA_Singleton<T> : UnionAssets.FLE.EventDispatcher where T : UnityEngine.MonoBehaviour
{
    private static T _instance = null;

    public static T instance
    {
        get
        {
            if (!HasInstance)
            {
                UnityEngine.GameObject pObject = new UnityEngine.GameObject(typeof(T).Name);
                _instance = pObject.AddComponent<T>();
                UnityEngine.Object.DontDestroyOnLoad(pObject);
            }
            return _instance;
        }
    }

    public static bool HasInstance
    {
        get { return _instance != null; }
    }

    protected virtual void OnDestroy()
    {
        if (ReferenceEquals(_instance, this))
        {
            _instance = null;
        }
    }
}
