using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Resource cost row of a screen: for resources 1..5 the cost the screen reports (hCostFunction),
/// shown alone (COST_ONLY) or against what the player has; a cost the player cannot pay turns red.
/// Texts are the children "Button_Res{id}/Text".
/// </summary>
public class ResourcePanel : MonoBehaviour
{
    public const int RESOURCE_NUM = 5;

    private Func<int, ulong> m_hCostFunction;

    private ResourcePanelShowType m_pShowType = ResourcePanelShowType.COST_AND_OWN;

    public Func<int, ulong> hCostFunction
    {
        set { m_hCostFunction = value; }
    }

    public ResourcePanelShowType pShowType
    {
        set { m_pShowType = value; }
    }

    public void UpdateValue()
    {
        for (int i = 1; i <= RESOURCE_NUM; i++)
        {
            ulong cost = m_hCostFunction != null ? m_hCostFunction(i) : 0;
            ulong own = LoginService.Instance.getSourceNum(i);
            Text txt = ViewBuildUtil.AddText(transform, "Button_Res" + i + "/Text", string.Empty);
            if (m_pShowType == ResourcePanelShowType.COST_ONLY)
            {
                txt.text = UserResourceUtil.GetFormated(cost);
            }
            else
            {
                txt.text = UserResourceUtil.GetFormated(own) + "/" + UserResourceUtil.GetFormated(cost);
            }
            txt.color = cost > own ? Color.red : Color.white;
        }
    }
}
