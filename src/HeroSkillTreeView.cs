/*
 * Shows the player's own hero skills and keeps them current. create builds the view, fills it
 * once, and then listens for HERO_INFO_UPDATE so that each hero change refills it. The skill rows
 * are drawn by HeroSkillTreeViewForOther.showSkills. OnDestroy removes the listener.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using data;

/// <summary>
/// The player's hero skills: the free fight and work points and one row per learned skill (class
/// and level id).
/// </summary>
public class HeroSkillTreeView : MonoBehaviour
{
    public static void create()
    {
        HeroSkillTreeView view = ViewBuildUtil.CreateView<HeroSkillTreeView>("HeroSkillTreeView");
        ViewBuildUtil.AddButton(view.transform, "Panel/closeBtn", LM.getText("com@OK"), view.close);
        view.refreshView();
        // The listener stays until OnDestroy removes it.
        HeroService.GetInstance.AddEventListener(HeroService.HERO_INFO_UPDATE, view.onHeroInfoUpdate);
    }

    private void onHeroInfoUpdate(TEvent e)
    {
        refreshView();
    }

    public void refreshView()
    {
        DBHeroInfo hero = HeroService.GetInstance.heroInfo;
        // With no hero data the fields keep their previous text.
        if (hero == null)
        {
            return;
        }
        // Free points are total minus used; 10 fight points with 4 used show 6.
        ViewBuildUtil.AddText(transform, "Panel/fightPointTxt", LM.getText("com@heroSkill_fight:", (hero.fight_total_skill - hero.fight_use_skill).ToString()));
        ViewBuildUtil.AddText(transform, "Panel/workPointTxt", LM.getText("com@heroSkill_work:", (hero.work_total_skill - hero.work_use_skill).ToString()));
        HeroSkillTreeViewForOther.showSkills(transform, hero.id_list);
    }

    public void close()
    {
        Destroy(gameObject);
    }

    void OnDestroy()
    {
        // HasInstance is checked first, so teardown does not go through GetInstance once the
        // service is gone.
        if (HeroService.HasInstance)
        {
            HeroService.GetInstance.RemoveEventListener(HeroService.HERO_INFO_UPDATE, onHeroInfoUpdate);
        }
    }
}
