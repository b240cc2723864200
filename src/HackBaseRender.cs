/*
 * Draws one prisoner row: the hero and owner names, a label for the kind of countdown, and a
 * slider with the time left until release. refreshView takes the row data as a DBPrisonInfo and
 * restarts a coroutine that calls refreshTimeSlider once a second until the release time passes.
 * Clicking the row opens HackBaseSecondView for the same record.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Definition of the HackBaseRender class.
/// </summary>
public class HackBaseRender : ARender
{
    private Coroutine coroutine;

    public HackBaseRender()
    {
    }

    private data.DBPrisonInfo _prisoninfo;
    private data.DBPrisonInfo prisoninfo
    {
        get
        {
            return _prisoninfo;
        }

        set
        {
            _prisoninfo = value;
        }
    }

    private data.CmdRspHeroInfo _heroInfo;
    private data.CmdRspHeroInfo heroInfo
    {
        get
        {
            return _heroInfo;
        }

        set
        {
            _heroInfo = value;
        }
    }

    private void Start()
    {
    }

    protected override void refreshView()
    {
        if (prisoninfo != this.data)
        {
            // The prison record is taken from the render data whenever the data differs from the
            // cached record.
            prisoninfo = this.data as data.DBPrisonInfo;
        }
        this.GetTUI<Text>("leftPanel/upTxt").text = prisoninfo.hero_name;
        LM.setText(this.GetTUI<Text>("leftPanel/downTxt"), "com@owner:", prisoninfo.user_name);
        // Type 1 labels the countdown with the kill-time text; every other type uses the
        // release-time text.
        if (prisoninfo.type == 1)
        {
            this.GetTUI<Text>("rightPanel/Text").text = LM.getText("com@hackBaseKillTime");
        }
        else
        {
            this.GetTUI<Text>("rightPanel/Text").text = LM.getText("com@hackBaseReleaseTime");
        }

        // The earlier countdown is stopped first, so a redraw never leaves two coroutines updating
        // the same slider.
        if (coroutine != null)
        {
            StopCoroutine(coroutine);
        }
        coroutine = StartCoroutine(updateProgress());
        // An already expired record gets the finished state here. StartCoroutine runs up to the
        // first yield, so one tick has already happened by this point.
        if (LoginService.Instance.serverTime > prisoninfo.release_time)
        {
            if (coroutine != null)
            {
                StopCoroutine(coroutine);
            }
            this.GetTUI<Slider>("rightPanel/Slider").value = 1;
            this.GetTUI<Text>("rightPanel/Slider/Text").text = "00:00:00";
            this.GetTUI<Text>("rightPanel/Text").text = LM.getText("com@allowToKill");
        }

    }

    private IEnumerator updateProgress()
    {
        while (true)
        {
            refreshTimeSlider();
            yield return new WaitForSeconds(1);
        }
    }

    private void refreshTimeSlider()
    {
        if (LoginService.Instance.serverTime > prisoninfo.release_time)
        {
            if (coroutine != null)
            {
                StopCoroutine(coroutine);
            }
            this.GetTUI<Slider>("rightPanel/Slider").value = 1;
            this.GetTUI<Text>("rightPanel/Text").text = LM.getText("com@allowToKill");
            this.GetTUI<Text>("rightPanel/Slider/Text").text = "00:00:00";
            return;
        }
        // time1 is when the countdown began. For example, release_time 1000 and status_last_time
        // 600 give a start of 400; at server time 700, costtime is 300, the slider reads 0.5 and
        // 300 seconds are shown as remaining.
        int time1 = prisoninfo.release_time - prisoninfo.status_last_time;
        int time2 = prisoninfo.release_time;
        int costtime = LoginService.Instance.serverTime - time1;
        float rate = (float)costtime / (float)prisoninfo.status_last_time;

        this.GetTUI<Slider>("rightPanel/Slider").value = (float)rate;
        int num = time2 - LoginService.Instance.serverTime;
        this.GetTUI<Text>("rightPanel/Slider/Text").text = DateUtil.getTimeStr(num);
    }

    public override void onClickRender()
    {
        HackBaseSecondView.create().initView(prisoninfo, transform.root.gameObject);
    }


    private void OnDestroy()
    {
    }
}
