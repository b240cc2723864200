/*
 * create builds the panel's empty text fields and its close button, and assigning data fills them.
 * data must therefore be set after create, and each non-null assignment overwrites all six texts.
 * Assigning null stores null but leaves the previous monster's texts on screen.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Details of a monster: name, level, life, attack, description and the suggested troops.
/// </summary>
public class MonsterInfoView : MonoBehaviour
{
    private MonsterVO _data;

    public static MonsterInfoView create()
    {
        MonsterInfoView view = ViewBuildUtil.CreateView<MonsterInfoView>("MonsterInfoView");
        Transform root = view.transform;
        ViewBuildUtil.AddText(root, "Panel/nameTxt", string.Empty);
        ViewBuildUtil.AddText(root, "Panel/lvTxt", string.Empty);
        ViewBuildUtil.AddText(root, "Panel/hpTxt", string.Empty);
        ViewBuildUtil.AddText(root, "Panel/atkTxt", string.Empty);
        ViewBuildUtil.AddText(root, "Panel/descTxt", string.Empty);
        ViewBuildUtil.AddText(root, "Panel/suggestTxt", string.Empty);
        ViewBuildUtil.AddButton(root, "Panel/closeBtn", LM.getText("com@OK"), view.close);
        return view;
    }

    public MonsterVO data
    {
        get { return _data; }
        set
        {
            _data = value;
            if (_data == null)
            {
                return;
            }
            this.GetTText("Panel/nameTxt").text = _data.name;
            // Level and life go through localized format keys with the number as argument. N0
            // groups thousands and drops decimals, e.g. 12000 shows as 12,000 under an English
            // culture.
            this.GetTText("Panel/lvTxt").text = LM.getText("com@buildLv", _data.level.ToString());
            this.GetTText("Panel/hpTxt").text = LM.getText("com@hp:", _data.hp.ToString("N0"));
            this.GetTText("Panel/atkTxt").text = _data.atk.ToString("N0");
            this.GetTText("Panel/descTxt").text = _data.desc;
            this.GetTText("Panel/suggestTxt").text = _data.suggestion;
        }
    }

    public void close()
    {
        ViewBuildUtil.CloseView(gameObject);
    }
}
