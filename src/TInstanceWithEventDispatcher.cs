using System;

/// <summary>
/// Singleton (as TInstance&lt;T&gt;) with a string-keyed event dispatcher: listeners are
/// Action&lt;TEvent&gt;, called synchronously, all listeners of the name at once;
/// RemoveEventListener takes off a listener equal to the one given (same target and method).
/// </summary>
public class TInstanceWithEventDispatcher<T> : TInstance<T> where T : class, new()
{
    private EventDispatcher m_pEventDispatcher = new EventDispatcher();

    public void AddEventListener(string strName, Action<TEvent> pListener)
    {
        m_pEventDispatcher.addEventListener(strName, pListener);
    }

    public void RemoveEventListener(string strName, Action<TEvent> pListener)
    {
        m_pEventDispatcher.removeEventListener(strName, pListener);
    }

    public void DispatchEvent(string strName, object pData = null)
    {
        m_pEventDispatcher.dispatchEvent(strName, pData);
    }

    public void DispatchEvent(TEvent pEvent)
    {
        m_pEventDispatcher.dispatchEvent(pEvent);
    }
}
