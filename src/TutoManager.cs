using System;
using UnityEngine;
using data;

/// <summary>
/// The tutorial driver. Runs one step at a time: adds the step's component (class "Tuto" + id, an
/// ATuto) with its index, polls its isComplete() every frame from the frame after it started, then
/// calls onComplete(), removes it, saves the finished step to the server (CmdReqGuideSet; the
/// player's base_info.step follows) and goes on with the step's nextID in TutoConfigProxy, until a
/// step has no successor. The main tutorial resumes after the player's saved step (from the first
/// step for a new player); a checker starts a side tutorial at its startStep. Steps need the
/// "ClickMask" object, made here when the scene has none (and removed with the driver).
/// currentTutoID is the running step (0 = no tutorial running).
/// </summary>
public class TutoManager : MonoBehaviour
{
    public static int currentTutoID;

    /// <summary>
    /// Highest step id looked for when finding the first step of the main tutorial.
    /// </summary>
    public const int MAX_STEP_ID = 10000;

    /// <summary>
    /// First step to run; 0 = the main tutorial, resumed after the saved step.
    /// </summary>
    public int startStep;

    private static TutoManager s_active;

    private ATuto _step;
    private int _stepFrame;
    private GameObject _clickMask;

    void Start()
    {
        if (!GameConfig.enableTuto || !LoginService.hasInstance || LoginService.Instance.loginInfo == null)
        {
            Destroy(this);
            return;
        }
        s_active = this;
        int first = startStep > 0 ? startStep : getMainResumeStep();
        ensureClickMask();
        runFrom(first);
    }

    /// <summary>
    /// The step after the player's saved one, the first step for a new player, 0 when the main
    /// tutorial is done.
    /// </summary>
    public static int getMainResumeStep()
    {
        if (TutoConfigProxy.instance.isCompleteTuto)
        {
            return 0;
        }
        int saved = LoginService.Instance.loginInfo.home_user_data.base_info.step;
        if (saved <= 0)
        {
            for (int id = 1; id <= MAX_STEP_ID; id++)
            {
                if (TutoConfigProxy.instance.getTutoVOByID(id) != null)
                {
                    return id;
                }
            }
            return 0;
        }
        TutoVO vo = TutoConfigProxy.instance.getTutoVOByID(saved);
        return vo != null ? vo.nextID : 0;
    }

    /// <summary>
    /// Starts the first step of the chain from id that has a step class; steps without one are
    /// saved as done and passed over.
    /// </summary>
    private void runFrom(int id)
    {
        while (id > 0 && TutoConfigProxy.instance.getTutoVOByID(id) != null)
        {
            Type type = Type.GetType("Tuto" + id);
            if (type != null && typeof(ATuto).IsAssignableFrom(type))
            {
                _step = (ATuto)gameObject.AddComponent(type);
                _step.index = id;
                _stepFrame = Time.frameCount;
                currentTutoID = id;
                return;
            }
            saveStep(id);
            id = TutoConfigProxy.instance.getTutoVOByID(id).nextID;
        }
        finish();
    }

    void Update()
    {
        if (_step == null || Time.frameCount <= _stepFrame)
        {
            return;
        }
        if (!_step.isComplete())
        {
            return;
        }
        ATuto done = _step;
        int id = done.index;
        _step = null;
        done.onComplete();
        Destroy(done);
        saveStep(id);
        TutoVO vo = TutoConfigProxy.instance.getTutoVOByID(id);
        runFrom(vo != null ? vo.nextID : 0);
    }

    /// <summary>
    /// Tells the server the step is done and keeps it in the login data.
    /// </summary>
    public static void saveStep(int id)
    {
        DBBaseInfo baseInfo = LoginService.Instance.loginInfo.home_user_data.base_info;
        baseInfo.step = id;
        if (baseInfo.step_list.IndexOf(id) < 0)
        {
            baseInfo.step_list.Add(id);
        }
        CsInfo info = new CsInfo();
        info.cmd = CmdID.ReqGuideSet;
        info.ext_info1 = new CsExtInfo1();
        info.ext_info1.req_guide_set = new CmdReqGuideSet();
        info.ext_info1.req_guide_set.guide_id = id;
        SocketWrapper.Instance.SendData(info);
    }

    private void finish()
    {
        currentTutoID = 0;
        s_active = null;
        Destroy(this);
    }

    /// <summary>
    /// The steps frame their target with the scene's "ClickMask" (FollowRect + ClickMask); made from
    /// the scene's ClickMasklPrefab, else built here: the four mask sprites, its camera and the
    /// input blocker it shows while nothing is framed. Kept across scene loads, as the driver is.
    /// </summary>
    private void ensureClickMask()
    {
        if (GameObject.Find("ClickMask") != null)
        {
            return;
        }
        GameObject holder = GameObject.Find("ClickMasklPrefab");
        ClickMasklPrefab prefabHolder = holder != null ? holder.GetComponent<ClickMasklPrefab>() : null;
        if (prefabHolder != null && prefabHolder.prefab != null)
        {
            _clickMask = Instantiate(prefabHolder.prefab) as GameObject;
            _clickMask.name = "ClickMask";
            DontDestroyOnLoad(_clickMask);
            return;
        }
        _clickMask = new GameObject("ClickMask");
        DontDestroyOnLoad(_clickMask);
        foreach (string name in new string[] { "mask_top", "mask_down", "mask_left", "mask_right" })
        {
            ViewBuildUtil.GetOrAddChild(_clickMask.transform, name).AddComponent<SpriteRenderer>();
        }
        Camera maskCamera = ViewBuildUtil.GetOrAddChild(_clickMask.transform, "Camera").AddComponent<Camera>();
        maskCamera.orthographic = true;
        GameObject blocker = ViewBuildUtil.GetOrAddChild(_clickMask.transform, "BlockAllUI");
        blocker.SetActive(false);
        FollowRect followRect = _clickMask.AddComponent<FollowRect>();
        followRect.cam = maskCamera;
        ClickMask clickMask = _clickMask.AddComponent<ClickMask>();
        clickMask._blockAllUIPrefab = blocker;
    }

    void OnDestroy()
    {
        if (_step != null)
        {
            Destroy(_step);
            _step = null;
        }
        if (_clickMask != null)
        {
            Destroy(_clickMask);
        }
        if (s_active == this || s_active == null)
        {
            currentTutoID = 0;
            s_active = null;
        }
    }
}
