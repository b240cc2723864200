/*
 * Loads the game's configuration proxies across several frames, reporting progress as a fraction
 * of 11 steps and then calling the complete callback. Some proxies load when their instance is
 * first touched. Four begin loading through setSourceInNewThread and are then polled through their
 * done flags. BaseQuestConfProxy starts only after those four are done. Calling init again
 * restarts the sequence. close stops it and drops the completion callback.
 */
using UnityEngine;
using System.Collections;

using System;

public class InitConfig : MonoBehaviour
{
    private Action _completeCallBack;
    private Action<float> _updateCallBack;

    private Coroutine _cor;
    
    public void init(Action completeCall, Action<float> updateCall)
    {
        _completeCallBack = completeCall;
        _updateCallBack = updateCall;

        if (_cor != null)
        {
            StopCoroutine(_cor);
        }
        // Any running sequence is stopped first, so only one coroutine reports progress.
        _cor = StartCoroutine(initConfFuc());


        if (!ProductConfProxy.HasInstance)
        {
            // GetInstance creates the product config and initializes it only when none exists yet.
            ProductConfProxy.GetInstance.Initialize();
        }
    }

    public void close()
    {
        // The update callback stays set, and only completion is dropped.
        _completeCallBack = null;

        if (_cor != null)
        {
            StopCoroutine(_cor);
        }
    }
    
    IEnumerator initConfFuc()
    {
        float totalBeginTime = Time.realtimeSinceStartup;
        float total = 11;
        float current = 0;
        
        {
            // Reading each instance into o forces that proxy to load now. The yields spread the
            // work over frames.
            object o;
            o = MonsterProxy.instance;
            o = CityMonsterProxy.instance;
            // The two monster proxies load without a progress step.
            yield return null;

            o = ParamConfProxy.instance;
            if (_updateCallBack != null)
            {
                // The first step reports 1/11, about 0.09. Each later step adds another 1/11.
                _updateCallBack(++current / total);
            }
            yield return null;

            o = BuildConfProxy.instance;
            if(_updateCallBack != null)
            {
                _updateCallBack(++current / total);
            }
            yield return null;

            o = BuildRewardDescConfProxy.instance;
            if (_updateCallBack != null)
            {
                _updateCallBack(++current / total);
            }
            yield return null;
            
            o = BuildingDescProxy.instance;
            if(_updateCallBack != null)
            {
                _updateCallBack(++current / total);
            }
            yield return null;
            
            o = BattleUnitProxy.instance;
            if(_updateCallBack != null)
            {
                _updateCallBack(++current / total);
            }
            yield return null;

            // These four loads are started here, and the coroutine polls their done flags further
            // down.
            ItemConfProxy.GetInstance.setSourceInNewThread();
            TecConfProxy.instance.setSourceInNewThread();
            TecRewardDescConfProxy.instance.setSourceInNewThread();
            BluePrintConfProxy.GetInstance.setSourceInNewThread();

            o = BattleBgProxy.instance;
            if(_updateCallBack != null)
            {
                _updateCallBack(++current / total);
            }
            yield return null;
        }
        
        if (GameConfig.isDebugingBuild)
        {
            DebugUtil.LogWarning("total cost time - " + (Time.realtimeSinceStartup - totalBeginTime));
        }

        // Each wait loop yields a frame until the proxy reports it is done.
        while (!ItemConfProxy.GetInstance.bIsDone)
        {
            yield return null;
        }

        if (_updateCallBack != null)
        {
            _updateCallBack(++current / total);
        }

        while (!TecConfProxy.instance.isDone)
        {
            yield return null;
        }
        while (!BluePrintConfProxy.GetInstance.isDone)
        {
            yield return null;
        }

        if (_updateCallBack != null)
        {
            _updateCallBack(++current / total);
        }

        while (!TecRewardDescConfProxy.instance.isDone)
        {
            yield return null;
        }

        if (_updateCallBack != null)
        {
            _updateCallBack(++current / total);
        }


        // The quest config starts only after the other background loads have finished.
        BaseQuestConfProxy.GetInstance.SetSourceInNewThread();

        while (!BaseQuestConfProxy.GetInstance.isDone)
        {
            yield return null;
        }

        if (_updateCallBack != null)
        {
            _updateCallBack(++current / total);
        }

        if (GameConfig.isDebugingBuild)
        {
            DebugUtil.LogWarning("complete cost time - " + (Time.realtimeSinceStartup - totalBeginTime));
        }

        // The complete callback runs one frame after the last progress report.
        yield return null;

        if (_completeCallBack != null)
        {
            _completeCallBack();
        }
    }

    void OnDestroy ()
    {
        _updateCallBack = null;
        _completeCallBack = null;
    }
}
