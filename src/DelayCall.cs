using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Timer on the frame clock: DelayCall.call(f, seconds[, param]) runs f(param) in the first frame
/// at least that many seconds later (Time.time). One hidden driver object, "DelayCall", made on
/// first use, checks the pending calls every frame; destroying it drops them.
/// </summary>
public class DelayCall : MonoBehaviour
{
    private class DelayCallVO
    {
        public Action<object> pFunc;
        public float fTime;
        public object pParam;
    }

    private static DelayCall g_pDriver;

    private static List<DelayCallVO> g_pCallList = new List<DelayCallVO>();

    public static void call(Action<object> f, float fSeconds, object param = null)
    {
        if (f == null)
        {
            return;
        }
        if (g_pDriver == null)
        {
            GameObject pObject = new GameObject("DelayCall");
            DontDestroyOnLoad(pObject);
            g_pDriver = pObject.AddComponent<DelayCall>();
        }
        DelayCallVO pVO = new DelayCallVO();
        pVO.pFunc = f;
        pVO.fTime = Time.time + fSeconds;
        pVO.pParam = param;
        g_pCallList.Add(pVO);
    }

    private void Update()
    {
        if (g_pDriver != this || g_pCallList.Count == 0)
        {
            return;
        }
        float fNow = Time.time;
        // Due calls are taken off before any runs, so a call may schedule new ones (they wait at
        // least until the next frame) and a throwing call is not repeated.
        List<DelayCallVO> pDueList = g_pCallList.FindAll(pVO => pVO.fTime <= fNow);
        if (pDueList.Count == 0)
        {
            return;
        }
        g_pCallList.RemoveAll(pVO => pVO.fTime <= fNow);
        for (int i = 0; i < pDueList.Count; i++)
        {
            pDueList[i].pFunc(pDueList[i].pParam);
        }
    }

    private void OnDestroy()
    {
        if (g_pDriver == this)
        {
            g_pDriver = null;
            g_pCallList.Clear();
        }
    }
}
