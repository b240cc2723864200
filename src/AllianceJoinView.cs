/*
 * Pages through alliances the user could join, with keyword search. search asks the service for
 * all alliance ids or for ids matching a keyword, and the id reply is stored in _idArr before page
 * 0 is requested. onPageChange takes ten ids per page and requests their simple info. The reply is
 * filtered to the user's server and to alliances under 100 members, then stored if it answers the
 * latest page request while the root canvas is enabled. refreshView works out the page count and
 * the current page from _idArr.
 */
using System;

using System.Collections.Generic;

using data;

using UnityEngine;

using UnityEngine.UI;



public class AllianceJoinView : MonoBehaviour {

    private ChangePageView _pageView;

    private bool _invalidate;



    private List<int> _idArr = new List<int>();

    private List<UnionSimpleInfo> _allianceArr = new List<UnionSimpleInfo>();

    /// <summary>
    /// Page size; for example, 23 ids give CeilToInt(2.3) = 3 pages.
    /// </summary>
    private int numPerPage = 10;

    /// <summary>
    /// First id of the latest page request; a simple-info reply whose first entry differs is
    /// ignored in onGetAllianceInfo.
    /// </summary>
    private int _firstID;



    void Start() {

        _pageView = transform.Find("ChangePageView").GetComponent<ChangePageView>();

        _pageView.onChange = onPageChange;



        transform.Find("mask/Panel/noUnion").gameObject.SetActive(false);

        // An empty keyword loads the full alliance list.
        search(string.Empty);

		// A sent application only triggers a redraw of the current data, with no new request.
		AllianceCreateAndJoinService.instance.addEventListener("ON_USER_SENT_LIST_CHANGE",onSendApplicant);
    }

	
	private void onSendApplicant(TEvent e){

		_invalidate = true;

	}
    void Update() {

        if (_invalidate) {

            refreshView();

        }

    }



    private void refreshView() {

        _invalidate = false;

        // With no data the list is emptied; the noUnion panel and hint are handled in the id reply
        // handlers instead.
        if (_allianceArr.Count == 0 || _idArr.Count == 0) {

            transform.Find("mask/Panel/list").GetComponent<SimpleVList>().dataProvider = new List<object>();

            return;

        }

        _pageView.maxPage = Mathf.CeilToInt(_idArr.Count * 1f / numPerPage);

        // The current page is taken from where the first shown alliance sits in _idArr. An id at
        // index 20 gives page 2, and an id not found gives -1 / 10 = 0 by integer division.
        int firstID = _allianceArr[0].union_id;

        int firstDex = _idArr.IndexOf(firstID);

        var newPage = firstDex / numPerPage;

        _pageView.currentPage = newPage;

        transform.Find("mask/Panel/list").GetComponent<SimpleVList>().dataProvider = DataProviderUtil.getDataProvier(_allianceArr);

    }



    public void onInput() {

        search(transform.Find("search/InputField").GetComponent<InputField>().text);

    }



    /// <summary>
    /// Does nothing if the field is already empty; otherwise clears it and reloads the full list.
    /// </summary>
    public void onCancel() {

        var inputField = transform.Find("search/InputField").GetComponent<InputField>();

        if (inputField.text == string.Empty) {

            return;

        }

        inputField.text = string.Empty;

        search(string.Empty);

    }



    /// <summary>
    /// Takes the ids for one page. For example, page 2 with 23 ids gives from 20 and to Min(30, 23)
    /// = 23, so three ids are requested. An empty _idArr clears the view without a request.
    /// </summary>
    public void onPageChange(int pageDex) {

        if (_idArr.Count == 0) {

            _allianceArr = new List<UnionSimpleInfo>();

            _invalidate = true;

            return;

        }

        var resultArr = new List<int>();
        var from = pageDex * numPerPage;

        var to = Mathf.Min(from + numPerPage, _idArr.Count);

        for (int i = from; i < to; i++) {

            resultArr.Add(_idArr[i]);

        }

        getAllianceInfo(resultArr);

    }



    private void search(string keyword) {

        // Each handler is removed before being added again, so repeated searches keep a single
        // registration for each.
        AllianceCreateAndJoinService.instance.removeEventListener("ON_SEARCH_ALLIANCE_IDS", onGetAllianceIDs);
        AllianceCreateAndJoinService.instance.removeEventListener("ON_SEARCH_ALL_ALLIANCE_IDS", onGetAllAllianceIDs);
        AllianceCreateAndJoinService.instance.addEventListener("ON_SEARCH_ALLIANCE_IDS", onGetAllianceIDs);

        AllianceCreateAndJoinService.instance.addEventListener("ON_SEARCH_ALL_ALLIANCE_IDS",onGetAllAllianceIDs);
        if (keyword != string.Empty) {

            AllianceCreateAndJoinService.instance.reqSearchAlliance(keyword);

        } else {

			AllianceCreateAndJoinService.instance.reqGetAllianceList();

        }

    }

	

    /// <summary>
    /// Reply to a keyword search. The hint shows when nothing matched, and noUnion is hidden when
    /// there are matches but otherwise left as it was.
    /// </summary>
    private void onGetAllianceIDs(TEvent e) {

        var list = e.data as List<int>;

        _idArr = list;

        onPageChange(0);

        transform.Find("search/hint").gameObject.SetActive(list.Count <= 0);

        if (list.Count > 0) {

            transform.Find("mask/Panel/noUnion").gameObject.SetActive(false);

        }

    }

	
	/// <summary>
	/// Reply to the full list. The noUnion panel shows when there are no alliances; its button is
	/// enabled only at level 5 or higher, and TextHint shows below level 5.
	/// </summary>
	private void onGetAllAllianceIDs(TEvent e){

		var list = e.data as List<int>;

		_idArr = list;

		onPageChange(0);


			transform.Find("search/hint").gameObject.SetActive(list.Count <= 0);

			transform.Find("mask/Panel/noUnion").gameObject.SetActive(list.Count <= 0);
        	transform.Find("mask/Panel/noUnion/Button").GetComponent<Button>().interactable = LoginService.Instance.loginInfo.home_user_data.base_info.level >= 5;
        	transform.Find("mask/Panel/noUnion/TextHint").gameObject.SetActive(LoginService.Instance.loginInfo.home_user_data.base_info.level < 5);
		
	}


    /// <summary>
    /// An empty page sends no request and leaves the current list as it is.
    /// </summary>
    private void getAllianceInfo(List<int> idArr) {

        if (idArr.Count <= 0) {

            return;

        }

        // Removed before being added so each page request keeps one registration.
        AllianceCreateAndJoinService.instance.removeEventListener("ON_GET_ALLIANCE_SIMPLE_INFO", onGetAllianceInfo);
        AllianceCreateAndJoinService.instance.addEventListener("ON_GET_ALLIANCE_SIMPLE_INFO", onGetAllianceInfo);

        AllianceCreateAndJoinService.instance.reqAllianceSimpleInfo(idArr);

        _firstID = idArr[0];

    }



    private void onGetAllianceInfo(TEvent e) {

        // Keeps only alliances whose union_server equals the user's base_k and that have fewer
        // than 100 members.
        var resultArr = new List<UnionSimpleInfo>();
        var dataList = e.data as List<UnionSimpleInfo>;
        for (int i = 0; i < dataList.Count; i++)
        {
            if (dataList[i].union_server == LoginService.Instance.loginInfo.home_user_data.base_info.base_k
                && dataList[i].union_member_num < 100)
            {
                resultArr.Add(dataList[i]);
            }
        }

        // The match uses the first entry of the unfiltered reply. A reply is also dropped when
        // every entry was filtered out or the root canvas is disabled, leaving the previous page
        // on screen.
        if (resultArr.Count == 0|| dataList[0].union_id != _firstID || !transform.root.GetComponent<Canvas>().enabled) {
            return;
        }
		
		_allianceArr = resultArr;
        _invalidate = true;

    }



    /// <summary>
    /// Switches the SimpleTab to index 0.
    /// </summary>
    public void createAlliance() {

        transform.Find("SimpleTab").GetComponent<SimpleTab>().selectedIndex = 0;

    }



    /// <summary>
    /// Removes all four listeners registered by Start, search and getAllianceInfo.
    /// </summary>
    private void OnDestroy() {

        AllianceCreateAndJoinService.instance.removeEventListener("ON_SEARCH_ALLIANCE_IDS", onGetAllianceIDs);

		AllianceCreateAndJoinService.instance.removeEventListener("ON_SEARCH_ALL_ALLIANCE_IDS",onGetAllAllianceIDs);
        AllianceCreateAndJoinService.instance.removeEventListener("ON_GET_ALLIANCE_SIMPLE_INFO", onGetAllianceInfo);
		AllianceCreateAndJoinService.instance.removeEventListener("ON_USER_SENT_LIST_CHANGE",onSendApplicant);	

    }



}
