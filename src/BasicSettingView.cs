/*
 * A settings menu component. The static create method loads its prefab from Resources,
 * instantiates it and returns the component. Each public handler opens another screen. The
 * account, option, black list and push views receive this object through their PreView component.
 * The ranking, quick hint and translate views receive it through InitView. Moving buildings first
 * runs DestroyAllPopupViewsCommand and then creates MoveBuildControler.
 */
using UnityEngine;

public class BasicSettingView : MonoBehaviour
{
	public BasicSettingView ()
	{
	}

    public static BasicSettingView create()
    {
        // The prefab path resolves to "ui/setting/BasicSettingView"; create returns the component
        // on the new instance.
        GameObject pPrefab = Resources.Load<GameObject>("ui/setting/" + "BasicSettingView");
        GameObject pGameObject = GameObject.Instantiate(pPrefab) as GameObject;
        return pGameObject.GetComponent<BasicSettingView>();
    }


    public void onGameInfo()
    {
		Application.OpenURL (GameConfig.support_url);
    }

    public void onAccountMange()
    {
        AccountView pView = AccountView.create();
        pView.GetComponent<PreView>().preView = this.gameObject;
    }
    public void onMoveBuilding()
    {
        // Popups are cleared before the building-move controller is created.
        new DestroyAllPopupViewsCommand().excute(null);
        MoveBuildControler.create();
    }

    public void onRank()
    {
        RankingListMainView.Create().InitView(this.gameObject);
    }
	public void onOption()
	{
		OptionView pView = OptionView.create();
		pView.GetComponent<PreView>().preView = this.gameObject;
	}

    public void onBlackList() {
        BlackListView pView = BlackListView.create();
        pView.GetComponent<PreView>().preView = this.gameObject;
    }

    public void onFeedback() {
        // Feedback goes to the HelpShiftManager singleton's FAQ rather than to a view of its own.
        TInstance<HelpShiftManager>.GetInstance.ShowFAQ();
    }

    public void onPushManage()
    {
		PushManageView pView = PushManageView.create();
		pView.GetComponent<PreView>().preView = this.gameObject;
    }

    public void OnQuickHintManager()
    {
        QuickHintManageView.Create().InitView(gameObject);        
    }

    public void OnTranslateSetting()
    {
        TranslateSettingView.Create().InitView(gameObject);
    }

    // Update is called once per frame
	void Update () {
	
	}
}
