/*
 * Shows a missile-strike mail report and lets the user page through, save and delete mails. create
 * clones the prefab, and initView stores the mail, its detail and optional previous and closing
 * views. Assigning the detail schedules refreshView, which marks the mail read locally and fills
 * the title, paging, attacker and defender panels. The mail session's ON_SESSION_CHANGE event
 * reschedules the same refresh. Paging builds a CreateMailViewData with this object as the view to
 * close, and deletion waits for the service's success event before destroying the view.
 */
using data;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MissileReportView : MonoBehaviour
{
    /// <summary>
    /// Shown on the save button once the mail is saved; UnCollectImage is shown while it is not.
    /// </summary>
    public Sprite CollectImage;
    public Sprite UnCollectImage;
    private Button saveBtn;
    /// <summary>
    /// Object to remove once this view runs; set by initView and consumed a single time in
    /// LateUpdate.
    /// </summary>
    private GameObject closeObj;
    private MailVO _mailVO;
    private MailDesc _data;
    public MissileReportView()
    {
    }

    public static MissileReportView create()
    {
        GameObject original = Resources.Load<GameObject>("ui/mail/MissileReportView");
        GameObject obj2 = UnityEngine.Object.Instantiate((UnityEngine.Object) original) as GameObject;
        return obj2.GetComponent<MissileReportView>();
    }

    public void initView(MailVO mVO, MailDesc mdVO, GameObject pre = null, GameObject close = null)
    {
        // Expects a PreView component on this object; pre becomes the view to return to.
        base.transform.GetComponent<PreView>().preView = pre;
        this.mailVO = mVO;
        this.data = mdVO;
        this.closeObj = close;
    }

    private void LateUpdate()
    {
        // The previous view is destroyed 0.085 s after this view's first LateUpdate. Clearing the
        // field keeps later frames from calling Destroy again.
        if (this.closeObj != null)
        {
            UnityEngine.Object.Destroy(this.closeObj, 0.085f);
            this.closeObj = null;
        }
    }

    private MailVO mailVO
    {
        get
        {
            return this._mailVO;
        }
        set
        {
            this._mailVO = value;
        }
    }

    private MailDesc data
    {
        get
        {
            return this._data;
        }
        set
        {
            this._data = value;
            // Cancel-then-Invoke merges bursts of assignments and session events into one refresh,
            // run 0.015 s after the last.
            base.CancelInvoke("refreshView");
            base.Invoke("refreshView", 0.015f);
        }
    }

    private void Start()
    {
        this.saveBtn = base.transform.Find("titlePanel/saveBtn").GetComponent<Button>();
        // OnDestroy removes this listener, so the session stops calling the handler once the view
        // is gone.
        TInstanceWithEventDispatcher<MailSession>.GetInstance.AddEventListener("ON_SESSION_CHANGE", OnSessionChange);
    }

    private void refreshView()
    {
        // Opening the report marks it read in the local session if it was not already read.
        if (!this.mailVO.bIsReaded)
        {
            TInstanceWithEventDispatcher<MailSession>.GetInstance.ReadMailLocal(this.mailVO);
        }
        base.GetTUI<Text>("titlePanel/timeTxt").text = this.mailVO.strDate;
        base.GetTUI<Text>("titlePanel/Text_1").text = this.mailVO.strFromName;
        base.GetTUI<Text>("titlePanel/Text_2").text = this.mailVO.strTitle;
        // For an attacker, message ID 0x2b and 0x2c each pick their own result image, and any
        // other ID keeps the prefab's image; the defender's army and tech panels are hidden.
        // Viewers who are not the attacker get a third image.
        if (this.data.missile_fight_result.attack_result.id == LoginService.Instance.userID)
        {
            if (this.mailVO.nMessageID == 0x2b)
            {
                base.transform.Find("mask/list/title/Panel/resultImg").GetComponent<Image>().sprite = TResources.loadSprite("icon/report/2_1_2", "jpg");
            }
            else if (this.mailVO.nMessageID == 0x2c)
            {
                base.transform.Find("mask/list/title/Panel/resultImg").GetComponent<Image>().sprite = TResources.loadSprite("icon/report/2_1_1", "jpg");
            }
            base.transform.Find("mask/list/players/defenceer/army").gameObject.SetActive(false);
            base.transform.Find("mask/list/players/defenceer/tecAward").gameObject.SetActive(false);
        }
        else
        {
            base.transform.Find("mask/list/title/Panel/resultImg").GetComponent<Image>().sprite = TResources.loadSprite("icon/report/2_2", "jpg");
        }
        // A saved mail shows the collected sprite and its button is disabled; for an unsaved mail
        // only the sprite is changed.
        if (this.mailVO.bIsSaved)
        {
            this.saveBtn.GetComponent<Image>().sprite = this.CollectImage;
            this.saveBtn.interactable = false;
        }
        else
        {
            this.saveBtn.GetComponent<Image>().sprite = this.UnCollectImage;
        }
        // nIndex is treated as 1-based within nLoadCount loaded mails. Previous is enabled above 1
        // and next below nLoadCount, so index 3 of 3 enables only previous, and the label reads
        // "3/3".
        if (this.mailVO.nIndex > 1)
        {
            base.GetTUI<Button>("Panel_Top/Button_Befor").interactable = true;
        }
        else
        {
            base.GetTUI<Button>("Panel_Top/Button_Befor").interactable = false;
        }
        if (this.mailVO.nIndex < TInstanceWithEventDispatcher<MailSession>.GetInstance.nLoadCount)
        {
            base.GetTUI<Button>("Panel_Top/Button_Next").interactable = true;
        }
        else
        {
            base.GetTUI<Button>("Panel_Top/Button_Next").interactable = false;
        }
        base.GetTUI<Text>("Panel_Top/Text").text = this.mailVO.nIndex + "/" + TInstanceWithEventDispatcher<MailSession>.GetInstance.nLoadCount;
        base.GetTUI<Image>("mask/list/players/attacker/player/picon").sprite = TResources.loadSprite("icon/head/" + this.data.missile_fight_result.attack_result.user_pic, "png");
        base.transform.Find("mask/list/players/attacker/player/roleTxt").GetComponent<Text>().text = LM.getText("com@attacker");
        base.transform.Find("mask/list/players/attacker/player/empireTxt").GetComponent<Text>().text = this.data.missile_fight_result.attack_result.city_name;
        // Shown as "(union_nick)name" when union_nick is non-empty, otherwise just the name. The
        // same non-empty test decides whether the alliance-level icon is loaded or hidden.
        base.GetTUI<Text>("mask/list/players/attacker/player/starter/nameTxt").text = (this.data.missile_fight_result.attack_result.union_nick.Length <= 0) ? this.data.missile_fight_result.attack_result.name : ("(" + this.data.missile_fight_result.attack_result.union_nick + ")" + this.data.missile_fight_result.attack_result.name);
        if (this.data.missile_fight_result.attack_result.union_nick.Length > 0)
        {
            base.GetTUI<Image>("mask/list/players/attacker/player/starter/rankIcon").sprite = TResources.loadSprite("icon/alliance/slogan/" + this.data.missile_fight_result.attack_result.union_level, "png");
        }
        else
        {
            base.transform.Find("mask/list/players/attacker/player/starter/rankIcon").gameObject.SetActive(false);
        }
        // A vip_flag above zero loads the VIP icon named by that number; zero or below hides it.
        if (this.data.missile_fight_result.attack_result.vip_flag > 0)
        {
            base.GetTUI<Image>("mask/list/players/attacker/player/starter/vipIcon").sprite = TResources.loadSprite("icon/vip/" + this.data.missile_fight_result.attack_result.vip_flag, "png");
        }
        else
        {
            base.transform.Find("mask/list/players/attacker/player/starter/vipIcon").gameObject.SetActive(false);
        }
        base.GetTUI<Text>("mask/list/players/attacker/player/empireTxt").text = this.data.missile_fight_result.attack_result.city_name;
        base.GetTUI<Text>("mask/list/players/attacker/player/posTxt").text = PositionUtil.getStr(this.data.missile_fight_result.attack_result.pos);
        LM.setText(base.GetTUI<Text>("mask/list/players/attacker/player/powTxt"), "com@power:", string.Empty);
        // Power lost is shown with a leading "- " and "N0" group separators.
        base.GetTUI<Text>("mask/list/players/attacker/player/powerTxt").text = "- " + ((uint) this.data.missile_fight_result.attack_result.lose_score).ToString("N0");
        LM.setText(base.GetTUI<Text>("mask/list/players/attacker/lose/title/Text"), "com@consumptionOfStrategicWeapons");
        base.GetTUI<Text>("mask/list/players/attacker/lose/loseTxt").text = this.data.missile_fight_result.attack_result.total_army.ToString("N0");
        // The research buffs become one description per line through replaceBuffString.
        base.GetTUI<Text>("mask/list/players/attacker/tecAward/awardTxt").text = this.replaceBuffString(this.data.missile_fight_result.attack_result.research_buf);
        base.GetTUI<Image>("mask/list/players/defenceer/player/picon").sprite = TResources.loadSprite("icon/head/" + this.data.missile_fight_result.defence_result.user_pic, "png");
        base.GetTUI<Text>("mask/list/players/defenceer/player/starter/nameTxt").text = (this.data.missile_fight_result.defence_result.union_nick.Length <= 0) ? this.data.missile_fight_result.defence_result.name : ("(" + this.data.missile_fight_result.defence_result.union_nick + ")" + this.data.missile_fight_result.defence_result.name);
        base.transform.Find("mask/list/players/defenceer/player/roleTxt").GetComponent<Text>().text = LM.getText("com@defencer");
        base.transform.Find("mask/list/players/defenceer/player/empireTxt").GetComponent<Text>().text = this.data.missile_fight_result.defence_result.city_name;
        if (this.data.missile_fight_result.defence_result.union_nick.Length > 0)
        {
            base.GetTUI<Image>("mask/list/players/defenceer/player/starter/rankIcon").sprite = TResources.loadSprite("icon/alliance/slogan/" + this.data.missile_fight_result.defence_result.union_level, "png");
        }
        else
        {
            base.transform.Find("mask/list/players/defenceer/player/starter/rankIcon").gameObject.SetActive(false);
        }
        if (this.data.missile_fight_result.defence_result.vip_flag > 0)
        {
            base.GetTUI<Image>("mask/list/players/defenceer/player/starter/vipIcon").sprite = TResources.loadSprite("icon/vip/" + this.data.missile_fight_result.defence_result.vip_flag, "png");
        }
        else
        {
            base.transform.Find("mask/list/players/defenceer/player/starter/vipIcon").gameObject.SetActive(false);
        }
        base.GetTUI<Text>("mask/list/players/defenceer/player/empireTxt").text = this.data.missile_fight_result.defence_result.city_name;
        base.GetTUI<Text>("mask/list/players/defenceer/player/posTxt").text = PositionUtil.getStr(this.data.missile_fight_result.defence_result.pos);
        LM.setText(base.GetTUI<Text>("mask/list/players/defenceer/player/powTxt"), "com@power:", string.Empty);
        base.GetTUI<Text>("mask/list/players/defenceer/player/powerTxt").text = "- " + ((uint) this.data.missile_fight_result.defence_result.lose_score).ToString("N0");
        LM.setText(base.GetTUI<Text>("mask/list/players/defenceer/lose/title/Text"), "com@consumptionOfCityDefence");
        // The defender's loss uses defence_building_lose with group separators. The army panel
        // below writes num, lose, left and recover into troopTxt, hurtTxt, killedTxt and liveTxt
        // without formatting.
        base.GetTUI<Text>("mask/list/players/defenceer/lose/loseTxt").text = this.data.missile_fight_result.defence_building_lose.ToString("N0");
        LM.setText(base.GetTUI<Text>("mask/list/players/defenceer/army/title/Text"), "com@cityDefence");
        base.GetTUI<Text>("mask/list/players/defenceer/army/troopTxt").text = this.data.missile_fight_result.defence_building_num.ToString();
        base.GetTUI<Text>("mask/list/players/defenceer/army/hurtTxt").text = this.data.missile_fight_result.defence_building_lose.ToString();
        base.GetTUI<Text>("mask/list/players/defenceer/army/killedTxt").text = this.data.missile_fight_result.defence_building_left.ToString();
        base.GetTUI<Text>("mask/list/players/defenceer/army/liveTxt").text = this.data.missile_fight_result.defence_building_recover.ToString();
        base.GetTUI<Text>("mask/list/players/defenceer/tecAward/awardTxt").text = this.replaceBuffString(this.data.missile_fight_result.defence_result.research_buf);
    }

    /// <summary>
    /// Opens the detail view as a separate object with no previous view; this report stays open.
    /// </summary>
    public void detailBtn()
    {
        MissileReportDetailView.create().initView(this.data.missile_fight_result, null);
    }

    public void goToPos(int flag)
    {
        if (flag > 0)
        {
        }
    }

    /// <summary>
    /// Joins the descriptions of all buffs with a positive ID, one per line, each with a leading
    /// space and without the value, which the result does not carry. With an empty list the result
    /// is an empty string.
    /// </summary>
    public string replaceBuffString(List<BuffResult> buflist)
    {
        string bStr = string.Empty;
        // bStr is captured by the delegate, so each matching buff extends the same string.
        buflist.ForEach(delegate (BuffResult p) {
            if (p.buff_id > 0)
            {
                FucDescVO fucDescVOByID = FucDescConf.instance.getFucDescVOByID(p.buff_id);
                bStr = bStr + " " + fucDescVOByID.GetReplaceDesc(0, p.buff_param, true) + "\n";
            }
        });
        return bStr;
    }

    /// <summary>
    /// Reschedules the refresh with the same debounce as the data setter.
    /// </summary>
    private void OnSessionChange(TEvent pEvent)
    {
        base.CancelInvoke("refreshView");
        base.Invoke("refreshView", 0.015f);
    }

    public void OnNextBtnClick()
    {
        // Requests the mail at nIndex + 1 only while that index stays within nLoadCount.
        if (this.mailVO.nIndex < TInstanceWithEventDispatcher<MailSession>.GetInstance.nLoadCount)
        {
            this.ChangeMailVO(TInstanceWithEventDispatcher<MailSession>.GetInstance.GetMailVOByIndex(this.mailVO.nIndex + 1));
        }
    }

    public void OnBeforeBtnClick()
    {
        // Requests the mail at nIndex - 1 only above 1, so paging never goes below the first mail.
        if (this.mailVO.nIndex > 1)
        {
            this.ChangeMailVO(TInstanceWithEventDispatcher<MailSession>.GetInstance.GetMailVOByIndex(this.mailVO.nIndex - 1));
        }
    }

    /// <summary>
    /// Keeps this view's PreView target and passes this object as pCloseView. Report views created
    /// by ReportHandle destroy that object in their LateUpdate.
    /// </summary>
    private void ChangeMailVO(MailVO pMailVO)
    {
        CreateMailViewData data = new CreateMailViewData();
        data.pMailVO = pMailVO;
        data.pPreView = base.transform.GetComponent<PreView>().preView;
        data.pCloseView = base.transform.gameObject;
        new CreateMailViewHandle().excute(data);
    }

    public void OnSaveBtnClick()
    {
        // No save request is sent for a mail that is already saved.
        if (!this.mailVO.bIsSaved)
        {
            TInstanceWithEventDispatcher<MailService>.GetInstance.SaveMail(this.mailVO);
        }
    }

    public void OnDeleteBtnClick()
    {
        // Deletion starts only from the comfirmToDelete callback.
        Alert.Show(LM.getText("com@askToDelete"), new Action<object>(this.comfirmToDelete), null, null, LM.getText("com@yes"), LM.getText("com@no"));
    }

    private void comfirmToDelete(object o)
    {
        // The listener is added before the request so the success event is caught; OnDestroy
        // removes it again.
        TInstanceWithEventDispatcher<MailService>.GetInstance.AddEventListener("ON_DELETE_MAIL_SUCCESS", new Action<TEvent>(this.OnDeleteMailSuccess));
        TInstanceWithEventDispatcher<MailService>.GetInstance.DeleteMail(this.mailVO);
    }

    private void OnDeleteMailSuccess(TEvent pEvent)
    {
        CmdRspDelMail data = pEvent.data as CmdRspDelMail;
        // The success event may concern other mails, so the view closes only when the response
        // type matches and its index list contains this mail's nInstID.
        if ((data.type == this.mailVO.nType) && (data.index.IndexOf(this.mailVO.nInstID) != -1))
        {
            UnityEngine.Object.Destroy(base.gameObject);
        }
    }

    /// <summary>
    /// Destroys the whole root hierarchy, first flagging its PreView as a back navigation when one
    /// is present.
    /// </summary>
    public void onBack()
    {
        if (base.transform.root.GetComponent<PreView>() != null)
        {
            base.transform.root.GetComponent<PreView>().isBack = true;
        }
        UnityEngine.Object.Destroy(base.transform.root.gameObject);
    }

    private void OnDestroy()
    {
        // Marks the PreView as back and unhooks both listeners. A freshly created Action still
        // removes the original because delegate equality compares target and method.
        base.transform.GetComponent<PreView>().isBack = true;
        TInstanceWithEventDispatcher<MailSession>.GetInstance.RemoveEventListener("ON_SESSION_CHANGE", OnSessionChange);
        TInstanceWithEventDispatcher<MailService>.GetInstance.RemoveEventListener("ON_DELETE_MAIL_SUCCESS", new Action<TEvent>(this.OnDeleteMailSuccess));
    }
}
