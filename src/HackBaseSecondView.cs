/*
 * Detail window for one prisoner: a countdown slider, the hero portrait, name and level, the
 * owner, and buttons to view skills or equipment, mail the owner, release or kill. initView
 * records the prison record and asks HeroService for the hero details. The response arrives as an
 * event and is stored in data; that set schedules refreshView, which draws from the prison record
 * and hides the loading panel. Release and kill go through a confirmation alert to
 * HackBaseService, and the window closes when that service dispatches the matching success event.
 * Listeners are added in Start and removed in OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Definition of the HackBaseSecondView class.
/// </summary>
public class HackBaseSecondView : MonoBehaviour
{

    /// <summary>
    /// Handle of the running countdown, kept so that a redraw or expiry can stop it.
    /// </summary>
    private Coroutine coroutine;

    public static HackBaseSecondView create()
    {
        GameObject objRes = Resources.Load<GameObject>("ui/building/HackBaseSecondView");
        GameObject obj = Instantiate(objRes) as GameObject;
        return obj.GetComponent<HackBaseSecondView>();
    }

    private data.DBPrisonInfo _info;

    public data.DBPrisonInfo info
    {
        get
        {
            return _info;
        }

        set
        {
            _info = value;
        }
    }

    private data.CmdRspHeroInfo _data;
    /// <summary>
    /// Hero details from the server. This is set only from the response event and is read by
    /// skillBtn for the skill list.
    /// </summary>
    private data.CmdRspHeroInfo data
    {
        get
        {
            return _data;
        }

        set
        {
            _data = value;
            // Cancelling before re-invoking collapses several sets made within 0.015 s into one
            // refreshView.
            CancelInvoke("refreshView");
            Invoke("refreshView", 0.015f);
        }
    }

    public void initView(data.DBPrisonInfo prisonInfo, GameObject preView)
    {
        GetComponent<PreView>().preView = preView;
        info = prisonInfo;
        // The reply comes back as RSP_CMD_RSP_HERO_INFO_SUCCESS and is handled by
        // receiveRSPHeroInfo.
        HeroService.GetInstance.reqHeroPropertyOrPlayerDetails(prisonInfo.user);
    }

    private void Start()
    {
        LM.setText(this.GetTText("ViewTopUI/nameTxt"), "com@heroData");
        // The loading panel stays up until refreshView runs after the hero response.
        transform.Find("Panel/ViewLoadingView").gameObject.SetActive(true);
        HeroService.GetInstance.AddEventListener("RSP_CMD_RSP_HERO_INFO_SUCCESS", receiveRSPHeroInfo);
        HackBaseService.GetInstance.AddEventListener(HackBaseService.RELEASE_HERO, releaseSuccess);
        HackBaseService.GetInstance.AddEventListener(HackBaseService.KILL_HERO, killSuccess);
    }

    // Hiding the detail ends the countdown (and a redraw while hidden cannot start it); it starts again as the
    // detail shows.
    private void OnEnable()
    {
        if (info != null)
        {
            coroutine = StartCoroutine(updateProgress());
        }
    }

    //刷新时间的信息
    private void refreshView()
    {
        // For type 1, Button_5 is clickable only once server time is past release_time; for other
        // types it stays disabled.
        if (info.type == 1)
        {
            this.GetTUI<Text>("Panel/Panel_1/Slider/leftTxt").text = LM.getText("com@hackBaseKillTime");
            if (LoginService.Instance.serverTime > info.release_time)
            {
                this.GetTUI<Button>("Panel/Panel_2/btnPanel/Button_5").interactable = true;
            }
            else
            {
                this.GetTUI<Button>("Panel/Panel_2/btnPanel/Button_5").interactable = false;
            }
        }
        else
        {
            this.GetTUI<Text>("Panel/Panel_1/Slider/leftTxt").text = LM.getText("com@hackBaseReleaseTime");
            this.GetTUI<Button>("Panel/Panel_2/btnPanel/Button_5").interactable = false;
        }

        this.GetTUI<Image>("Panel/Panel_2/imgPanel/Image").sprite = TResources.loadSprite("icon/hero/sprite/" + info.hero_id, "png");
        this.GetTUI<Text>("Panel/Panel_3/Panel_1/nameLevelTxt").text = info.hero_name + "  " + LM.getText("com@LvTxt") + info.hero_level;
        LM.setText(this.GetTUI<Text>("Panel/Panel_3/Panel_1/playerTxt"), "com@owner:", info.user_name);

        if (coroutine != null)
        {
            StopCoroutine(coroutine);
        }
        // The coroutine runs refreshTimeSlider once right away, so an expired record is already
        // stopped here; the block below still forces the finished display.
        coroutine = StartCoroutine(updateProgress());
        if (LoginService.Instance.serverTime > info.release_time)
        {
            if (coroutine != null)
            {
                StopCoroutine(coroutine);
            }
            this.GetTUI<Text>("Panel/Panel_1/Slider/timeTxt").text = "00:00:00";
            this.GetTUI<Slider>("Panel/Panel_1/Slider").value = 1;
        }
        transform.Find("Panel/ViewLoadingView").gameObject.SetActive(false);

    }

    private IEnumerator updateProgress()
    {
        // Stops only through refreshTimeSlider once time runs out, or when the object is
        // hidden or destroyed.
        while (true)
        {
            refreshTimeSlider();
            yield return new WaitForSeconds(1);
        }
    }

    private void refreshTimeSlider()
    {
        if (LoginService.Instance.serverTime > info.release_time)
        {
            if (coroutine != null)
            {
                StopCoroutine(coroutine);
            }
            this.GetTUI<Text>("Panel/Panel_1/Slider/timeTxt").text = "00:00:00";
            this.GetTUI<Slider>("Panel/Panel_1/Slider").value = 1;
            return;
        }
        // Progress is elapsed time over total time. For example, release_time 1000 and
        // status_last_time 600 put the start at 400, so at server time 850 the slider reads 0.75
        // and 150 seconds remain.
        int time1 = info.release_time - info.status_last_time;
        int time2 = info.release_time;
        int costtime = LoginService.Instance.serverTime - time1;
        float rate = (float)costtime / (float)info.status_last_time;

        this.GetTUI<Slider>("Panel/Panel_1/Slider").value = (float)rate;
        int num = time2 - LoginService.Instance.serverTime;
        this.GetTUI<Text>("Panel/Panel_1/Slider/timeTxt").text = DateUtil.getTimeStr(num);
    }

    public void skillBtn()
    {
        // Depends on data from the hero response having arrived.
        HeroSkillTreeViewForOther.create(this.data.hero_info.id_list).GetComponent<PreView>().preView = this.gameObject;
    }

    public void equipmentBtn()
    {
        HeroPropertyView.create().initView(info.user, this.gameObject);
    }

    public void sendToOwnerBtn()
    {
        SendMailView.Create().InitViewWithUserID(info.user, this.gameObject);
    }

    public void releaseBtn()
    {
        Alert.Show(LM.getText("com@confirmRelease"), confirmRelease, null, null, LM.getText("com@yes"), LM.getText("com@no"));
    }

    public void killBtn()
    {
        // Killing requires the player's own base level to be at least 15; otherwise an alert shows
        // the level requirement.
        if (LoginService.Instance.loginInfo.home_user_data.base_info.level >= 15)
        {
            Alert.Show(LM.getText("com@confirmKill"), confirmKill, null, null, LM.getText("com@yes"), LM.getText("com@no"));
        }
        else
        {
            Alert.Show(null, "com@killNeedLevel", null, string.Empty);
        }
    }

    public void changeNameBtn()
    {

    }

    private void confirmRelease(object o)
    {
        // Only sends the request; the window closes later in releaseSuccess, when the service
        // reports the result.
        SoundManager.playSound(SoundManager.instance.releaseHero, 0);
        HackBaseService.GetInstance.reqReleaseHero(info.user);
    }

    private void confirmKill(object o)
    {
        SoundManager.playSound(SoundManager.instance.killHero, 0);
        HackBaseService.GetInstance.reqKillHero(info.user);
    }

    private void releaseSuccess(TEvent e)
    {
        // Fired by HackBaseService for each successful release notice it receives.
        ViewBuildUtil.CloseView(this.gameObject);
    }

    private void killSuccess(TEvent e)
    {
        Alert.Show(null, LM.getText("com@KillSuccess"), null, string.Empty);
        ViewBuildUtil.CloseView(this.gameObject);
    }

    //receive RSPHeroInfo
    private void receiveRSPHeroInfo(TEvent e)
    {
        this.data = e.data as data.CmdRspHeroInfo;
    }

    private void OnDestroy()
    {
        // Removes the three listeners added in Start, so the services stop calling into a
        // destroyed window.
        HeroService.GetInstance.RemoveEventListener("RSP_CMD_RSP_HERO_INFO_SUCCESS", receiveRSPHeroInfo);
        HackBaseService.GetInstance.RemoveEventListener(HackBaseService.RELEASE_HERO, releaseSuccess);
        HackBaseService.GetInstance.RemoveEventListener(HackBaseService.KILL_HERO, killSuccess);
    }

}
