// Stand-in for the FLE event library (namespace UnionAssets.FLE) shared by the iOS and Android
// native plugins: a MonoBehaviour that calls listeners by event name, with no argument or with
// the CEvent, in the order they were added. Also runs the plugin's deferred answers: an action
// given to Later runs on the next frame, as a native callback arrives after the call returns.
using System;
using System.Collections.Generic;

namespace UnionAssets.FLE
{
    public class EventDispatcher : UnityEngine.MonoBehaviour
    {
        private readonly Dictionary<string, List<Action>> m_pListeners = new Dictionary<string, List<Action>>();
        private readonly Dictionary<string, List<Action<CEvent>>> m_pDataListeners = new Dictionary<string, List<Action<CEvent>>>();
        private List<Action> m_pLater = new List<Action>();

        public void addEventListener(string eventName, Action handler)
        {
            List<Action> pList;
            if (!m_pListeners.TryGetValue(eventName, out pList))
            {
                pList = new List<Action>();
                m_pListeners[eventName] = pList;
            }
            pList.Add(handler);
        }

        public void addEventListener(string eventName, Action<CEvent> handler)
        {
            List<Action<CEvent>> pList;
            if (!m_pDataListeners.TryGetValue(eventName, out pList))
            {
                pList = new List<Action<CEvent>>();
                m_pDataListeners[eventName] = pList;
            }
            pList.Add(handler);
        }

        public void removeEventListener(string eventName, Action handler)
        {
            List<Action> pList;
            if (m_pListeners.TryGetValue(eventName, out pList))
            {
                pList.Remove(handler);
            }
        }

        public void removeEventListener(string eventName, Action<CEvent> handler)
        {
            List<Action<CEvent>> pList;
            if (m_pDataListeners.TryGetValue(eventName, out pList))
            {
                pList.Remove(handler);
            }
        }

        public void dispatch(string eventName)
        {
            dispatch(eventName, null);
        }

        public void dispatch(string eventName, object data)
        {
            // Listeners may remove themselves while being called: call a copy.
            List<Action> pList;
            if (m_pListeners.TryGetValue(eventName, out pList))
            {
                foreach (Action pHandler in pList.ToArray())
                {
                    pHandler();
                }
            }

            List<Action<CEvent>> pDataList;
            if (m_pDataListeners.TryGetValue(eventName, out pDataList))
            {
                CEvent pEvent = new CEvent(eventName, data, this);
                foreach (Action<CEvent> pHandler in pDataList.ToArray())
                {
                    pHandler(pEvent);
                }
            }
        }

        protected void Later(Action pAction)
        {
            m_pLater.Add(pAction);
        }

        protected virtual void Update()
        {
            if (m_pLater.Count == 0)
            {
                return;
            }
            List<Action> pDue = m_pLater;
            m_pLater = new List<Action>();
            foreach (Action pAction in pDue)
            {
                pAction();
            }
        }
    }
}
