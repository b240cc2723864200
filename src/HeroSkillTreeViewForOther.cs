using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using data;

/// <summary>
/// Another player's hero skills (read only): one row per learned skill, its class and level id.
/// </summary>
public class HeroSkillTreeViewForOther : MonoBehaviour
{
    public static HeroSkillTreeViewForOther create(object idList)
    {
        HeroSkillTreeViewForOther view = ViewBuildUtil.CreateView<HeroSkillTreeViewForOther>("HeroSkillTreeViewForOther");
        ViewBuildUtil.AddButton(view.transform, "Panel/closeBtn", LM.getText("com@OK"), view.close);
        showSkills(view.transform, idList as List<ReaeachClassInfo>);
        return view;
    }

    /// <summary>
    /// Fills "Panel/list/skill{n}" rows under root with the skills (class_type and id).
    /// </summary>
    public static void showSkills(Transform root, List<ReaeachClassInfo> skills)
    {
        if (skills == null)
        {
            return;
        }
        for (int i = 0; i < skills.Count; i++)
        {
            ReaeachClassInfo skill = skills[i];
            ViewBuildUtil.AddText(root, "Panel/list/skill" + i, skill.class_type + ":" + skill.id);
        }
    }

    public void close()
    {
        ViewBuildUtil.CloseView(gameObject);
    }
}
