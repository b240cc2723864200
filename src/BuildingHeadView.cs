using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Header of the building screens: the building's name and level (children "nameTxt", "lvTxt",
/// made when absent).
/// </summary>
public class BuildingHeadView : MonoBehaviour
{
    private BuildingVO _data;

    public BuildingVO data
    {
        get { return _data; }
        set
        {
            _data = value;
            if (_data == null || _data.advancedVO == null)
            {
                return;
            }
            ViewBuildUtil.AddText(transform, "nameTxt", _data.advancedVO.name);
            ViewBuildUtil.AddText(transform, "lvTxt", LM.getText("com@buildLv", _data.advancedVO.level.ToString()));
        }
    }
}
