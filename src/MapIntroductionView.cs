using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Introduction to the world map, shown once to new players: pages of text
/// ("MapIntroductionView@Text_1" ..) turned with "next"; the last page closes it.
/// </summary>
public class MapIntroductionView : MonoBehaviour
{
    public const int PAGE_NUM = 3;

    private int _page;

    public static MapIntroductionView create()
    {
        MapIntroductionView view = ViewBuildUtil.CreateView<MapIntroductionView>("MapIntroductionView");
        ViewBuildUtil.AddText(view.transform, "Panel/Text", string.Empty);
        ViewBuildUtil.AddButton(view.transform, "Panel/nextBtn", LM.getText("com@OK"), view.next);
        return view;
    }

    public void initview(MapIntroductionType type)
    {
        _page = 1;
        refreshView();
    }

    private void refreshView()
    {
        this.GetTText("Panel/Text").text = LM.getText("MapIntroductionView@Text_" + _page);
    }

    public void next()
    {
        if (_page >= PAGE_NUM)
        {
            Destroy(gameObject);
            return;
        }
        _page++;
        refreshView();
    }
}
