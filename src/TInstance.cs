/// <summary>
/// Plain singleton base. GetInstance creates the one T on first use (thread-safe: config proxies
/// are also reached from loader threads). Initialize() runs OnInitialize() until a subclass marks
/// itself initialised with m_bIsInit, so a repeated call is harmless; Dispose() runs OnDispose()
/// and drops the instance, so the next GetInstance builds a fresh one.
/// </summary>
public class TInstance<T> where T : class, new()
{
    /// <summary>
    /// Protected so a subclass may build the instance itself (AInAppPurchaseManager picks the
    /// store subclass in its own GetInstance).
    /// </summary>
    protected static T g_pInstance;

    protected static object g_pInstanceLock = new object();

    /// <summary>
    /// Set by the subclass when its setup has finished (possibly later, e.g. after a store
    /// answers); Initialize() does nothing while it is set.
    /// </summary>
    protected bool m_bIsInit;

    public static T GetInstance
    {
        get
        {
            if (g_pInstance == null)
            {
                lock (g_pInstanceLock)
                {
                    if (g_pInstance == null)
                    {
                        g_pInstance = new T();
                    }
                }
            }
            return g_pInstance;
        }
    }

    /// <summary>
    /// True once the instance exists; does not create it.
    /// </summary>
    public static bool HasInstance
    {
        get { return g_pInstance != null; }
    }

    public bool IsInit
    {
        get { return m_bIsInit; }
    }

    public void Initialize()
    {
        if (m_bIsInit)
        {
            return;
        }
        OnInitialize();
    }

    protected virtual void OnInitialize()
    {
    }

    public void Dispose()
    {
        OnDispose();
        m_bIsInit = false;
        lock (g_pInstanceLock)
        {
            if ((object)g_pInstance == (object)this)
            {
                g_pInstance = null;
            }
        }
    }

    protected virtual void OnDispose()
    {
    }
}
