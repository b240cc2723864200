/*
 * Shows the alliance help requests the current user can still answer, along with a help-score
 * slider. Start subscribes to two service events whose handlers only set a dirty flag, and Update
 * redraws on the next frame, so several events in one frame cause a single redraw. helpAll sends
 * one batched help request for every eligible entry, then replaces the list with the user's own
 * open requests. It also sets a flag so later refreshes update only the slider and its text.
 */
using System;
using System.Collections.Generic;

using data;

using UnityEngine;

using UnityEngine.UI;

public class AllianceHelpView : MonoBehaviour {

    /// <summary>
    /// Dirty flag set by Start and both event handlers and cleared at the start of refreshView.
    /// </summary>
    private bool _invalidate;

    /// <summary>
    /// Set by helpAll and never cleared here. Once true, refreshView stops rebuilding the list and
    /// the help-all button, so the list helpAll assigned stays in place.
    /// </summary>
    private bool _helpedAll;

    /// <summary>
    /// Loads the prefab from Resources, instantiates it and returns its AllianceHelpView component.
    /// The copy is not parented here.
    /// </summary>
    public static AllianceHelpView create() {

        GameObject prefab = Resources.Load<GameObject>("ui/alliance/AllianceHelpView");

        GameObject main = Instantiate(prefab) as GameObject;

        return main.GetComponent<AllianceHelpView>();

    }
		
    private void Start() {

        // Both listeners are removed again in OnDestroy, and the first draw is left to Update
        // through the flag.
        AllianceHelpService.instance.addEventListener("ON_HELP_LIST_CHANGE", onListChange);

        AllianceHelpService.instance.addEventListener("ON_HELP_OTHER", onHelpOther);

        _invalidate = true;

    }



    private void OnDestroy() {

        AllianceHelpService.instance.removeEventListener("ON_HELP_LIST_CHANGE", onListChange);

        AllianceHelpService.instance.removeEventListener("ON_HELP_OTHER", onHelpOther);

    }

				
    private void onHelpOther(TEvent e) {

        _invalidate = true;

    }



    private void onListChange(TEvent e) {

        _invalidate = true;

    }



    private void Update() {

        if (_invalidate) {

            refreshView();

        }

    }



    private void refreshView() {

        _invalidate = false;

        if (!_helpedAll) {

            // Keeps requests the user has not yet helped and that are not full. For example, an
            // entry with max_num 5 and five ids in uin_list is dropped. Unlike helpAll, this
            // filter does not exclude the user's own requests.
            var helpArr = getHelpList().FindAll(p => p.uin_list.IndexOf(LoginService.Instance.userID) == -1 && p.uin_list.Count < p.max_num);

            transform.Find("mask/list").GetComponent<SimpleVList>().dataProvider = DataProviderUtil.getDataProvier(helpArr);

            // The button state comes from the service count needHelpNumWithoutSelf, not from
            // helpArr.
            transform.Find("bottom/helpAllBtn").GetComponent<Button>().interactable = AllianceHelpService.instance.needHelpNumWithoutSelf > 0;
        }

        // The 1f forces float division, so a score of 2500 gives a slider value of 0.25. This runs
        // even after _helpedAll is set.
        transform.Find("Slider").GetComponent<Slider>().value = LoginService.Instance.loginInfo.home_user_data.union_user_info.help_union_score * 1f / 10000;

        transform.Find("Slider/loyalPointTxt").GetComponent<Text>().text = LM.getText("com@allianceSourceAndContribution", LoginService.Instance.loginInfo.home_user_data.union_user_info.help_union_score);

    }



    /// <summary>
    /// Returns an empty list when there is no alliance data, so callers can use FindAll and ForEach
    /// directly. Otherwise it returns the help_list held in loginInfo.
    /// </summary>
    private List<UnionHelpInfo> getHelpList() {

        if (LoginService.Instance.loginInfo.union_data == null) {

            return new List<UnionHelpInfo>();

        }

        return LoginService.Instance.loginInfo.union_data.help_list;

    }



    /// <summary>
    /// Builds one CSUnionSpeedInfo, carrying uin and inst, for each request that is not the user's
    /// own, not yet helped by them and not full. All of them are sent in a single reqHelpAlliance
    /// call.
    /// </summary>
    public void helpAll() {

        List<CSUnionSpeedInfo> helpArr = new List<CSUnionSpeedInfo>();

        LoginService.Instance.loginInfo.union_data.help_list.ForEach(p => {

            if (p.uin != LoginService.Instance.userID && p.uin_list.IndexOf(LoginService.Instance.userID) == -1 && p.uin_list.Count < p.max_num) {

                var helpInfo = new CSUnionSpeedInfo();

                helpInfo.uin = p.uin;

                helpInfo.help_inst = p.inst;

                helpArr.Add(helpInfo);

            }

        });

        AllianceHelpService.instance.reqHelpAlliance(helpArr);

        // Disabled right away so the batch cannot be sent twice while the reply is pending.
        transform.Find("bottom/helpAllBtn").GetComponent<Button>().interactable = false;

        // After the batch, the list shows only the user's own unfilled requests, because every
        // other eligible entry has just been sent for help.
        var newlist = new List<UnionHelpInfo>();

        getHelpList().ForEach(p => {

            if (p.uin == LoginService.Instance.userID && p.uin_list.Count < p.max_num) {

                newlist.Add(p);

            }

        });

        transform.Find("mask/list").GetComponent<SimpleVList>().dataProvider = DataProviderUtil.getDataProvier(newlist);
					
        // The success hint appears after a 0.5 second delay.
        DelayCall.call(p => {

            GameHint.show(LM.getText("com@helpSucess"), TResources.loadSprite("icon/other/Alliance_Help"), 0, true);

        }, 0.5f);
					
        // Keeps later refreshes from overwriting newlist with the filtered help list.
        _helpedAll = true;
    }

    public void moreInfo() {

        Alert.Show(null, LM.getText("com@allianceHelpInfo"));

    }



}
