/*
 * Shows another player's hero. create builds the text fields and the close button, and initView
 * stores the view to return to, subscribes to the hero-info reply and sends the request.
 * onHeroInfo filters the replies by request id and passes the hero to showHero. OnDestroy removes
 * the subscription.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using data;

/// <summary>
/// Another player's hero: asks the server for the hero of uid and shows its name, level, power and
/// skill points when the answer comes.
/// </summary>
public class HeroPropertyView : MonoBehaviour
{
    /// <summary>
    /// The request id that reqHeroPropertyOrPlayerDetails returned for this view's query. It is
    /// used to skip replies meant for other requests.
    /// </summary>
    private uint _transDex;

    public static HeroPropertyView create()
    {
        HeroPropertyView view = ViewBuildUtil.CreateView<HeroPropertyView>("HeroPropertyView");
        Transform root = view.transform;
        ViewBuildUtil.AddText(root, "Panel/nameTxt", string.Empty);
        ViewBuildUtil.AddText(root, "Panel/lvTxt", string.Empty);
        ViewBuildUtil.AddText(root, "Panel/powerTxt", string.Empty);
        ViewBuildUtil.AddText(root, "Panel/skillTxt", string.Empty);
        ViewBuildUtil.AddButton(root, "Panel/closeBtn", LM.getText("com@OK"), view.close);
        return view;
    }

    public void initView(int uid, GameObject pre)
    {
        GetComponent<PreView>().preView = pre;
        // The listener is added before the request is sent.
        HeroService.GetInstance.AddEventListener(HeroService.RSP_CMD_RSP_HERO_INFO_SUCCESS, onHeroInfo);
        _transDex = HeroService.GetInstance.reqHeroPropertyOrPlayerDetails(uid);
    }

    private void onHeroInfo(TEvent e)
    {
        // A reply with a nonzero id other than this view's is skipped. For example, a view that
        // sent request 7 ignores the reply to request 8. A reply with id 0 is always accepted.
        if (e.transDex != 0 && e.transDex != _transDex)
        {
            return;
        }
        CmdRspHeroInfo rsp = e.data as CmdRspHeroInfo;
        if (rsp == null || rsp.hero_info == null)
        {
            return;
        }
        showHero(rsp.hero_info);
    }

    public void showHero(DBHeroInfo hero)
    {
        this.GetTText("Panel/nameTxt").text = hero.hero_name;
        this.GetTText("Panel/lvTxt").text = LM.getText("com@buildLv", hero.hero_level.ToString());
        // "N0" prints the power with group separators and no decimals; 1234567 becomes "1,234,567"
        // in an English culture.
        this.GetTText("Panel/powerTxt").text = LM.getText("com@power:", hero.hero_power.ToString("N0"));
        this.GetTText("Panel/skillTxt").text = LM.getText("com@heroSkill_fight:", hero.fight_total_skill.ToString()) + " "
            + LM.getText("com@heroSkill_work:", hero.work_total_skill.ToString());
    }

    public void close()
    {
        ViewBuildUtil.CloseView(gameObject);
    }

    void OnDestroy()
    {
        // HasInstance is checked first, so teardown does not go through GetInstance once the
        // service is gone.
        if (HeroService.HasInstance)
        {
            HeroService.GetInstance.RemoveEventListener(HeroService.RSP_CMD_RSP_HERO_INFO_SUCCESS, onHeroInfo);
        }
    }
}
