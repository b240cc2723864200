using System;
using System.Collections.Concurrent;
using UnityEngine;

/// <summary>
/// Hidden driver of the sockets: the receive threads of SocketWrapper and SocketWrapperChat post
/// their work here, and Update runs it on the main thread, inside the frame loop, so OnSeverMsg
/// handlers may touch game objects.
/// </summary>
public class SocketPump : MonoBehaviour
{
    private static SocketPump s_pInstance;

    private static readonly ConcurrentQueue<Action> s_pQueue = new ConcurrentQueue<Action>();

    /// <summary>
    /// Creates the driver object once (main thread only); it survives scene loads.
    /// </summary>
    public static void Ensure()
    {
        if (s_pInstance != null)
        {
            return;
        }
        GameObject pGameObject = new GameObject("SocketPump");
        UnityEngine.Object.DontDestroyOnLoad(pGameObject);
        s_pInstance = pGameObject.AddComponent<SocketPump>();
    }

    /// <summary>
    /// Queues an action for the next Update; any thread.
    /// </summary>
    public static void Post(Action hAction)
    {
        s_pQueue.Enqueue(hAction);
    }

    void Update()
    {
        // Only what is queued now runs this frame; work posted meanwhile waits for the next one.
        int nCount = s_pQueue.Count;
        Action hAction;
        while (nCount-- > 0 && s_pQueue.TryDequeue(out hAction))
        {
            hAction();
        }
    }

    void OnDestroy()
    {
        if (s_pInstance == this)
        {
            s_pInstance = null;
        }
    }
}
