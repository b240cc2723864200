/*
 * Shows alliances in two tabs: tab 0 lists alliances the user applied to (join_union) and tab 1
 * lists alliances that invited the user (invite_union). Tab changes and the service's list-change
 * events request simple info for the id list of the selected tab. The reply is stored and flagged,
 * and Update redraws on the next frame. An empty id list skips the request and clears the view
 * directly.
 */
using UnityEngine;

using System;


using System.Collections.Generic;

using data;



public class AllianceInviteView : MonoBehaviour {

    private bool _invalidate;



    private List<UnionSimpleInfo> _allianceArr = new List<UnionSimpleInfo>();

    /// <summary>
    /// First id of the latest request. Replies whose first union_id differs do not set the dirty
    /// flag, although _allianceArr has already been replaced by then.
    /// </summary>
    private int _firstID;



    void Start() {

        // Start makes no request itself; loading starts when the tab fires its change event or a
        // list-change event arrives.
        transform.Find("SimpleTab").GetComponent<SimpleTab>().onTabChangeEvent += onTabChange;

        transform.Find("noRecord").gameObject.SetActive(false);
        
        AllianceCreateAndJoinService.instance.addEventListener("ON_USER_INVITE_LIST_CHANGE", onInviteListChange);

        AllianceCreateAndJoinService.instance.addEventListener("ON_USER_SENT_LIST_CHANGE", onSentListChange);

    }



    private void OnDestroy() {

        AllianceCreateAndJoinService.instance.removeEventListener("ON_USER_INVITE_LIST_CHANGE", onInviteListChange);

        AllianceCreateAndJoinService.instance.removeEventListener("ON_USER_SENT_LIST_CHANGE", onSentListChange);

        // Removes the simple-info listener that getAllianceInfo adds on each request.
        AllianceCreateAndJoinService.instance.removeEventListener("ON_GET_ALLIANCE_SIMPLE_INFO", onGetAllianceInfo);

        AllianceCreateAndJoinService.instance.removeAllEventListeners(this);

    }



    private void onInviteListChange(TEvent e) {

        var index = transform.Find("SimpleTab").GetComponent<SimpleTab>().selectedIndex;

        // Reloads only when the changed list is the one on screen: invites on tab 1 here, sent
        // applications on tab 0 in onSentListChange.
        if (index == 1) {

            getAllianceInfo(LoginService.Instance.loginInfo.home_user_data.union_user_info.invite_union);

        }

    }



    private void onSentListChange(TEvent e) {

        var index = transform.Find("SimpleTab").GetComponent<SimpleTab>().selectedIndex;

        if (index == 0) {

            getAllianceInfo(LoginService.Instance.loginInfo.home_user_data.union_user_info.join_union);

        }

    }



    /// <summary>
    /// The dex argument is not used; the tab is read again from selectedIndex.
    /// </summary>
    private void onTabChange(int dex) {

        var index = transform.Find("SimpleTab").GetComponent<SimpleTab>().selectedIndex;

        if (index == 0) {

            getAllianceInfo(LoginService.Instance.loginInfo.home_user_data.union_user_info.join_union);

        } else {

            getAllianceInfo(LoginService.Instance.loginInfo.home_user_data.union_user_info.invite_union);

        }

    }



    void Update() {

        if (_invalidate) {

            refreshView();

        }

    }



    private void refreshView() {

        _invalidate = false;

        var index = transform.Find("SimpleTab").GetComponent<SimpleTab>().selectedIndex;

        // The row action follows the tab: cancelApply on tab 0, WaitForJoin on any other tab.
        transform.Find("mask/Panel/list").GetComponent<SimpleVListForAlliance>().type = index == 0 ? AllianceHandleType.cancelApply : AllianceHandleType.WaitForJoin;

        transform.Find("mask/Panel/list").GetComponent<SimpleVListForAlliance>().dataProvider = DataProviderUtil.getDataProvier(_allianceArr);

        transform.Find("noRecord").gameObject.SetActive(_allianceArr.Count <= 0);

    }



    private void getAllianceInfo(List<int> idArr) {

        // With no ids there is nothing to request; clearing the array and setting the flag makes
        // refreshView show noRecord.
        if (idArr.Count == 0) {

            _invalidate = true;

            _allianceArr = new List<UnionSimpleInfo>();

            return;

        }

        AllianceCreateAndJoinService.instance.addEventListener("ON_GET_ALLIANCE_SIMPLE_INFO", onGetAllianceInfo);

        // The returned transaction index drives a loading indicator on this view.
        var transDex = AllianceCreateAndJoinService.instance.reqAllianceSimpleInfo(idArr);

        _firstID = idArr[0];

        ButtonLoading.show(transDex, transform);

    }



    private void onGetAllianceInfo(TEvent e) {

        _allianceArr = e.data as List<UnionSimpleInfo>;

        // An empty reply passes the check and sets the flag, so refreshView shows noRecord.
        if (_allianceArr.Count > 0 && _allianceArr[0].union_id != _firstID) {

            return;

        }

        _invalidate = true;
    }

}
