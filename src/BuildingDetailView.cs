using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Building screen for building or upgrading: name, level, description and the cost of the level
/// to build (resources 1..5); "topPanel/buildBtn2" builds it on the place picked in
/// BuildingSession, or upgrades the building when it already stands.
/// </summary>
public class BuildingDetailView : MonoBehaviour
{
    private BuildingVO _data;

    public static BuildingDetailView create()
    {
        BuildingDetailView view = ViewBuildUtil.CreateView<BuildingDetailView>("BuildingDetailView");
        ViewBuildUtil.AddButton(view.transform, "topPanel/buildBtn2", LM.getText("com@doing"), view.build);
        ViewBuildUtil.AddButton(view.transform, "topPanel/closeBtn", LM.getText("com@cancelLabel"), view.close);
        return view;
    }

    public BuildingVO data
    {
        get { return _data; }
        set
        {
            _data = value;
            refreshView();
        }
    }

    /// <summary>
    /// Config row of the level the button builds: the building's own row when not built yet, else
    /// the next level's.
    /// </summary>
    public BuildAdvancedVO targetVO
    {
        get
        {
            if (_data == null || _data.advancedVO == null)
            {
                return null;
            }
            if (_data.baseInfo == null)
            {
                return _data.advancedVO;
            }
            return _data.advancedVO.isMaxLevel ? null : BuildConfProxy.instance.getBuildAdvancedVOByID(_data.advancedVO.nextLevelBuildingID);
        }
    }

    private void refreshView()
    {
        if (_data == null || _data.advancedVO == null)
        {
            return;
        }
        ViewBuildUtil.AddText(transform, "topPanel/nameTxt", _data.advancedVO.name);
        ViewBuildUtil.AddText(transform, "topPanel/lvTxt", LM.getText("com@buildLv", _data.advancedVO.level.ToString()));
        ViewBuildUtil.AddText(transform, "topPanel/descTxt", BuildingDescProxy.instance.getBuildingDescVOByID(_data.advancedVO.id).funcdesc);
        BuildAdvancedVO target = targetVO;
        for (int i = 1; i <= 5; i++)
        {
            ulong cost = 0;
            if (target != null && target.needSourceList != null && i <= target.needSourceList.Count)
            {
                cost = target.needSourceList[i - 1];
            }
            ViewBuildUtil.AddText(transform, "needPanel/res" + i, UserResourceUtil.GetFormated(cost));
        }
        transform.Find("topPanel/buildBtn2").GetComponent<Button>().interactable = target != null && target.fillAll;
    }

    public void build()
    {
        if (_data == null || targetVO == null)
        {
            return;
        }
        if (_data.baseInfo == null)
        {
            BuildingArea area = BuildingSession.instance.selectedBuildingArea;
            if (area == null)
            {
                return;
            }
            BuildingService.instance.reqBuild(_data.advancedVO.id, area.placeID);
        }
        else
        {
            BuildingService.instance.reqBuildUpdate(_data.baseInfo.pos);
        }
        close();
    }

    public void close()
    {
        Destroy(gameObject);
    }
}
