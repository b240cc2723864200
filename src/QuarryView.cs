/*
 * Detail view for the quarry building, built from a Resources prefab. Start subscribes to
 * ON_BUILD_UPDATE and OnDestroy removes that subscription. An update for this building fetches a
 * new BuildingVO and reassigns data, which updates the head view at once and schedules
 * refreshView. refreshView shows the hourly output, capacity and recovery totals for resource 1
 * from the player's city counts. The get button opens quick-buy for resource 1.
 */
using data;
using UnityEngine;
using UnityEngine.UI;

public class QuarryView : MonoBehaviour
{
    private BuildingVO _data;

    public static QuarryView create()
    {
        GameObject pView = Resources.Load<GameObject>("ui/building/resourceBuilding/QuarryView");
        GameObject pInstance = Instantiate(pView) as GameObject;
        return pInstance.GetComponent<QuarryView>();
    }

    void Start(){
        BuildingService.instance.addEventListener("ON_BUILD_UPDATE",onBuildUpdate);
    }

    void OnDestroy(){
        BuildingService.instance.removeEventListener("ON_BUILD_UPDATE",onBuildUpdate);
    }

    void onBuildUpdate(TEvent e){
        BuildingBaseInfo info = e.data as BuildingBaseInfo;
        // Both pos and inst must match, so updates for other buildings are ignored.
        if(info != null && info.pos == data.baseInfo.pos && info.inst == data.baseInfo.inst)
        {
            this.data = BuildingService.instance.getBuildingVOByPos(info.pos);
        }
    }


    public BuildingVO data
    {
        get
        {
            return _data;
        }
        set
        {
            _data = value;
            // The head view gets the new value at once, while this view's own texts wait for the
            // delayed refresh.
            GameObject head = transform.Find("BuildingHeadView").gameObject;
            head.GetComponent<BuildingHeadView>().data = value;

            // Cancelling first folds several assignments made close together into one refresh,
            // 0.015 seconds after the last.
            CancelInvoke("refreshView");
            Invoke("refreshView", 0.015f);
        }
    }

    void refreshView()
    {
        CityCount cityCountData = LoginService.Instance.loginInfo.home_user_data.city_count;
        int pass_growth = ResocBuildDataProxy.instance.getRBDVOByBuildID(data.advancedVO.id).growth;
        // The speed percent is scaled by 10000, so 12000 means a factor of 1.2.
        float percent = cityCountData.source1_speed_percent / 10000f;
        float growth = pass_growth * percent;
        // Adding 0.5 before the int cast rounds to the nearest whole: growth 100 at 12345 gives
        // 123.45 + 0.5 = 123.95, shown as 123.
        growth += 0.5f;
        transform.Find("QuarryInterface/ContentListMask/ContentList/Panel/DetailTxt").GetComponent<Text>().text = BuildingDescProxy.instance.getBuildingDescVOByID(data.advancedVO.id).functips;
        transform.Find("QuarryInterface/ContentListMask/ContentList/RenderList/List/HourlyRender/title").GetComponent<Text>().text = LM.getText("Building@ResourceName1");
        // N0 prints the number with group separators and no decimals.
        transform.Find("QuarryInterface/ContentListMask/ContentList/RenderList/List/HourlyRender/NumTxt").GetComponent<Text>().text = ((int)growth).ToString("N0");
        LM.setText(transform.Find("QuarryInterface/ContentListMask/ContentList/RenderList/List/CapacityRender/title").GetComponent<Text>(), "Building@ResourceName3", LM.getText("com@ResourceName1"));
        transform.Find("QuarryInterface/ContentListMask/ContentList/RenderList/List/CapacityRender/NumTxt").GetComponent<Text>().text = cityCountData.source1_max.ToString("N0");
        transform.Find("QuarryInterface/ContentListMask/ContentList/RenderList/List/OverallRender/title").GetComponent<Text>().text = LM.getText("Building@ResourceName4");
        transform.Find("QuarryInterface/ContentListMask/ContentList/RenderList/List/OverallRender/NumTxt").GetComponent<Text>().text = cityCountData.source1_recover.ToString("N0");

        transform.Find("ViewTopUI/nameTxt").GetComponent<Text>().text = data.advancedVO.name;
        //btn get
        Text getbtnTxt = transform.Find("QuarryInterface/Btn/GetBtn/Text").GetComponent<Text>();
        LM.setText(getbtnTxt, "com@GetSomething", LM.getText("com@ResourceName1"));
    }

    public void moreInformationOnClick()
    {
        CommonInfoView.Create(data);
    }

    /// <summary>
    /// get按钮
    /// </summary>
    public void getResourceBtn()
    {
        QuickBuyData quickBuyData = new QuickBuyData();
        // Resource id 1 matches the ResourceName1 labels used in refreshView.
        quickBuyData.nResourceID = 1;
        quickBuyData.pPreView = this.gameObject;
        new QuickBuyCommand().excute(quickBuyData);
    }
}
