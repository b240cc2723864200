using UnityEngine;
using UnityEngine.UI;
using data;

/// <summary>
/// Tells the player that the hero was taken prisoner: by whom (the jailer's id) and where the
/// hero is held, with the time since; the position opens the world map there.
/// </summary>
public class HeroBeArrestedView : MonoBehaviour
{
    public static void create()
    {
        HeroBeArrestedView view = ViewBuildUtil.CreateView<HeroBeArrestedView>("HeroBeArrestedView");
        DBHeroInfo hero = HeroService.GetInstance.heroInfo;
        Transform root = view.transform;
        ViewBuildUtil.AddText(root, "Panel/nameTxt", hero != null ? hero.hero_name : string.Empty);
        ViewBuildUtil.AddText(root, "Panel/statusTxt", hero != null ? LM.getText("com@heroStatus" + hero.status) : string.Empty);
        ViewBuildUtil.AddText(root, "Panel/ownerTxt", hero != null ? LM.getText("com@owner:", hero.prison_user.ToString()) : string.Empty);
        ViewBuildUtil.AddText(root, "Panel/timeTxt", string.Empty);
        GameObject posObject = ViewBuildUtil.GetOrAddChild(root, "Panel/PosBtn");
        ViewBuildUtil.AddText(posObject.transform, "Text", string.Empty);
        PosBtn posBtn = posObject.AddComponent<PosBtn>();
        posBtn.pos = hero != null ? hero.prision_pos : null;
        ViewBuildUtil.AddButton(root, "Panel/closeBtn", LM.getText("com@OK"), view.close);
    }

    void Update()
    {
        DBHeroInfo hero = HeroService.GetInstance.heroInfo;
        if (hero != null && hero.status_time > 0)
        {
            int passed = LoginService.Instance.serverTime - (int)hero.status_time;
            this.GetTText("Panel/timeTxt").text = DateUtil.getTimeStr(passed > 0 ? passed : 0);
        }
    }

    public void close()
    {
        Destroy(gameObject);
    }
}
