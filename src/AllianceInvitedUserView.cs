/*
 * Lists the users the current alliance has invited. It reads invite_id_list from union_data,
 * requests simple user info for those ids, and accepts a reply only when its transDex matches the
 * latest request. Start loads once by calling onChange(null), and each
 * ON_ALLIANCE_INVITE_LIST_CHANGE event reloads. Drawing is deferred to Update through a dirty
 * flag.
 */
using UnityEngine;

using System;


using System.Collections.Generic;

using data;





public class AllianceInvitedUserView : MonoBehaviour {

    private bool _invalidate;

    private List<UserSimpleInfo> _userArr = new List<UserSimpleInfo>();



    void Start() {

        AllianceCreateAndJoinService.instance.addEventListener("ON_ALLIANCE_INVITE_LIST_CHANGE", onChange);

        transform.Find("noRecord").gameObject.SetActive(false);
        onChange(null);

    }

		

    private void OnDestroy() {

        AllianceCreateAndJoinService.instance.removeEventListener("ON_ALLIANCE_INVITE_LIST_CHANGE", onChange);

        AllianceCreateAndJoinService.instance.removeEventListener("ON_GET_USER_SIMPLE_INFO", onGetUserInfo);

    }



    private void onChange(TEvent e) {

        getUserInfo();
    }



    private void Update() {

        if (_invalidate) {

            refreshView();

        }

    }



    private void refreshView() {

        _invalidate = false;

        transform.Find("mask/list").GetComponent<SimpleVList>().dataProvider = DataProviderUtil.getDataProvier(_userArr);

        transform.Find("noRecord").gameObject.SetActive(_userArr.Count <= 0);

    }



    /// <summary>
    /// Transaction index of the latest request, compared in onGetUserInfo so replies to earlier
    /// requests are dropped.
    /// </summary>
    uint transDex;
    private void getUserInfo() {

        // With no alliance data, neither _userArr nor the flag is touched, so whatever list is on
        // screen stays.
        if (LoginService.Instance.loginInfo.union_data == null) {

            return;
        }

        List<int> idArr = LoginService.Instance.loginInfo.union_data.invite_id_list;
        // An empty invite list is cleared here without a request, because onGetUserInfo ignores
        // empty replies.
        if (idArr.Count == 0) {

            _invalidate = true;

            _userArr = new List<UserSimpleInfo>();

            return;

        }

        AllianceCreateAndJoinService.instance.addEventListener("ON_GET_USER_SIMPLE_INFO", onGetUserInfo);

        transDex = AllianceCreateAndJoinService.instance.reqUserSimpleInfo(idArr);

        ButtonLoading.show(transDex, transform);
    }



    private void onGetUserInfo(TEvent e) {
        List<UserSimpleInfo> list = e.data as List<UserSimpleInfo>;
        // Empty replies and replies with another transDex are ignored, leaving the previous list
        // shown.
        if (list.Count <= 0 || e.transDex != this.transDex)
            return;

        _userArr = list;
        _invalidate = true;
    }

    

}
