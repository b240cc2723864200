using System;
using System.Collections.Generic;

/// <summary>
/// The lower-case event dispatcher of the services and sessions (LoginService, BuildingService,
/// BattleService, ...): string-keyed listeners of type Action&lt;TEvent&gt;, called synchronously in
/// the order they were added. TInstanceWithEventDispatcher keeps one of these for its upper-case
/// API.
/// </summary>
public class EventDispatcher
{
    private Dictionary<string, List<Action<TEvent>>> m_pListenerDictionary = new Dictionary<string, List<Action<TEvent>>>();

    /// <summary>
    /// Adding the same listener twice makes it called twice, and it then needs two removals.
    /// </summary>
    public void addEventListener(string strName, Action<TEvent> pListener)
    {
        if (pListener == null)
        {
            return;
        }
        List<Action<TEvent>> pList;
        if (!m_pListenerDictionary.TryGetValue(strName, out pList))
        {
            pList = new List<Action<TEvent>>();
            m_pListenerDictionary[strName] = pList;
        }
        pList.Add(pListener);
    }

    /// <summary>
    /// Takes off one listener equal to pListener (same target and method), so callers may pass a
    /// new delegate made from the same method.
    /// </summary>
    public void removeEventListener(string strName, Action<TEvent> pListener)
    {
        List<Action<TEvent>> pList;
        if (pListener != null && m_pListenerDictionary.TryGetValue(strName, out pList))
        {
            pList.Remove(pListener);
        }
    }

    /// <summary>
    /// Takes off every listener, under any name, whose target is pOwner (a view tearing down).
    /// </summary>
    public void removeAllEventListeners(object pOwner)
    {
        foreach (List<Action<TEvent>> pList in m_pListenerDictionary.Values)
        {
            pList.RemoveAll(pListener => pListener.Target == pOwner);
        }
    }

    public void dispatchEvent(string strName, object pData = null)
    {
        dispatchEvent(new TEvent(strName, pData));
    }

    /// <summary>
    /// Calls every listener of pEvent.name at once. The list is copied first, so a listener may
    /// add or remove listeners (itself too) while the event runs.
    /// </summary>
    public void dispatchEvent(TEvent pEvent)
    {
        List<Action<TEvent>> pList;
        if (pEvent == null || pEvent.name == null || !m_pListenerDictionary.TryGetValue(pEvent.name, out pList) || pList.Count == 0)
        {
            return;
        }
        Action<TEvent>[] arrListeners = pList.ToArray();
        for (int i = 0; i < arrListeners.Length; i++)
        {
            arrListeners[i](pEvent);
        }
    }
}
