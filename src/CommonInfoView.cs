/*
 * Builds a building's information popup in code, filling its name, level and type description only
 * when the building has advanced data.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// "More information" popup of a building: name, level and the long description of its type.
/// </summary>
public class CommonInfoView : MonoBehaviour
{
    public static void Create(BuildingVO pVO)
    {
        CommonInfoView view = ViewBuildUtil.CreateView<CommonInfoView>("CommonInfoView");
        if (pVO != null && pVO.advancedVO != null)
        {
            ViewBuildUtil.AddText(view.transform, "Panel/nameTxt", pVO.advancedVO.name);
            ViewBuildUtil.AddText(view.transform, "Panel/lvTxt", LM.getText("com@buildLv", pVO.advancedVO.level.ToString()));
            ViewBuildUtil.AddText(view.transform, "Panel/descTxt", BuildingDescProxy.instance.getBuildingDescVOByID(pVO.advancedVO.id).funcdesc);
        }
        // Added outside the data check, so even a popup with no texts gets a button that destroys
        // it through close.
        ViewBuildUtil.AddButton(view.transform, "Panel/closeBtn", LM.getText("com@OK"), view.close);
    }

    public void close()
    {
        Destroy(gameObject);
    }
}
