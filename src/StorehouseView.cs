/*
 * Detail view for the storehouse building, built from a Resources prefab. Start subscribes to
 * ON_BUILD_UPDATE and OnDestroy unsubscribes. An update matching this building's pos and inst
 * fetches a fresh BuildingVO and reassigns data. That assignment forwards the value to the head
 * view and schedules refreshView. refreshView reads the StorshouseDataVO for the building id and
 * shows five amounts with localized titles.
 */
using data;
using UnityEngine;
using UnityEngine.UI;

public class StorehouseView : MonoBehaviour
{
    private BuildingVO _data;

    public static StorehouseView create()
    {
        GameObject pView = Resources.Load<GameObject>("ui/building/StorehouseView");
        GameObject pInstance = Instantiate(pView) as GameObject;
        return pInstance.GetComponent<StorehouseView>();
    }

    void Start()
    {
        BuildingService.instance.addEventListener("ON_BUILD_UPDATE", onBuildUpdate);
    }

    void OnDestroy()
    {
        BuildingService.instance.removeEventListener("ON_BUILD_UPDATE", onBuildUpdate);
    }

    void onBuildUpdate(TEvent e)
    {
        BuildingBaseInfo info = e.data as BuildingBaseInfo;
        // Matching on both pos and inst ignores updates for any other building.
        if (info != null && info.pos == data.baseInfo.pos && info.inst == data.baseInfo.inst)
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
            // The head view is updated at once; this view's own texts wait for the delayed
            // refresh.
            GameObject head = transform.Find("BuildingHeadView").gameObject;
            head.GetComponent<BuildingHeadView>().data = value;

            // Cancelling before scheduling means rapid assignments lead to a single refresh 0.015
            // seconds after the last one.
            CancelInvoke("refreshView");
            Invoke("refreshView", 0.015f);
        }
    }

    void refreshView()
    {
        // Every row below reads from this one record, looked up by the building's advancedVO id.
        StorshouseDataVO storhouse = StorshouseDataProxy.instance.getStorshouseDataVOByID(data.advancedVO.id);
        transform.FindChild("StorehouseInterface/ContentListMask/ContentList/DetailTxt").GetComponent<Text>().text = BuildingDescProxy.instance.getBuildingDescVOByID(data.advancedVO.id).functips;
        // The title keys do not follow row order (4, 2, 1, 3, 5 paired with food, wood, stone,
        // ore, silver), so a row's key and field must be changed together.
        transform.FindChild("StorehouseInterface/ContentListMask/ContentList/RenderList/List/OneRender/title").GetComponent<Text>().text = LM.getText("com@ResourceName4");
        transform.FindChild("StorehouseInterface/ContentListMask/ContentList/RenderList/List/OneRender/NumTxt").GetComponent<Text>().text = storhouse.food.ToString("N0");
        transform.FindChild("StorehouseInterface/ContentListMask/ContentList/RenderList/List/TwoRender/title").GetComponent<Text>().text = LM.getText("com@ResourceName2");
        transform.FindChild("StorehouseInterface/ContentListMask/ContentList/RenderList/List/TwoRender/NumTxt").GetComponent<Text>().text = storhouse.wood.ToString("N0");
        transform.FindChild("StorehouseInterface/ContentListMask/ContentList/RenderList/List/ThreeRender/title").GetComponent<Text>().text = LM.getText("com@ResourceName1");
        transform.FindChild("StorehouseInterface/ContentListMask/ContentList/RenderList/List/ThreeRender/NumTxt").GetComponent<Text>().text = storhouse.stone.ToString("N0");
        transform.FindChild("StorehouseInterface/ContentListMask/ContentList/RenderList/List/FourRender/title").GetComponent<Text>().text = LM.getText("com@ResourceName3");
        transform.FindChild("StorehouseInterface/ContentListMask/ContentList/RenderList/List/FourRender/NumTxt").GetComponent<Text>().text = storhouse.ore.ToString("N0");
        transform.FindChild("StorehouseInterface/ContentListMask/ContentList/RenderList/List/FiveRender/title").GetComponent<Text>().text = LM.getText("com@ResourceName5");
        transform.FindChild("StorehouseInterface/ContentListMask/ContentList/RenderList/List/FiveRender/NumTxt").GetComponent<Text>().text = storhouse.silver.ToString("N0");
        transform.Find("ViewTopUI/nameTxt").GetComponent<Text>().text = data.advancedVO.name;
        // Only level 21 exactly shows the fifth (silver) row; level 20 or 22 hides it. Both
        // branches set it explicitly, so a refresh after a level change corrects a row the prefab
        // or an earlier refresh left in the other state.
        if (storhouse.level != 21)
            transform.Find("StorehouseInterface/ContentListMask/ContentList/RenderList/List/FiveRender").gameObject.SetActive(false);
        else
            transform.Find("StorehouseInterface/ContentListMask/ContentList/RenderList/List/FiveRender").gameObject.SetActive(true);
    }

    /// <summary>
    /// Opens the shared info view for the same BuildingVO this view shows.
    /// </summary>
    public void moreInformationOnClick()
    {
        CommonInfoView.Create(data);
    }
}
