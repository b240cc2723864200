/*
 * Builds the city popup and wires its four buttons to its own handlers; the caller then assigns
 * data, whose setter fills the texts and picks which action buttons show. The attack and reinforce
 * handlers write the reason and action type into the shared BattleTroopSession singleton before
 * creating BattleTroopView, then pass the city's position and owner id to the new view. The
 * missile handler passes the whole city node to LanuchMissileView. Each action, and close,
 * destroys this popup.
 */
using UnityEngine;
using UnityEngine.UI;
using data;

/// <summary>
/// Popup of a city tapped on the world map: name (with alliance), level and position, and the
/// actions on it: attack or reinforce it (troop screen), fire missiles at it, or go to one's own
/// city's home screen when it is the player's.
/// </summary>
public class BattleCityView : MonoBehaviour
{
    /// <summary>
    /// Null until data is set; the button handlers read it without a check, so data must be
    /// assigned before any button is pressed.
    /// </summary>
    private MapCityNode _data;

    public static BattleCityView create()
    {
        BattleCityView view = ViewBuildUtil.CreateView<BattleCityView>("BattleCityView");
        Transform root = view.transform;
        // Texts start empty and are filled by refreshView once data arrives.
        ViewBuildUtil.AddText(root, "Panel/nameTxt", string.Empty);
        ViewBuildUtil.AddText(root, "Panel/lvTxt", string.Empty);
        ViewBuildUtil.AddText(root, "Panel/posTxt", string.Empty);
        ViewBuildUtil.AddButton(root, "Panel/btns/atkBtn", LM.getText("com@attack"), view.atk);
        ViewBuildUtil.AddButton(root, "Panel/btns/reinforceBtn", LM.getText("com@supporting"), view.reinforce);
        ViewBuildUtil.AddButton(root, "Panel/btns/missileBtn", LM.getText("com@flying"), view.launchMissile);
        ViewBuildUtil.AddButton(root, "Panel/closeBtn", LM.getText("com@OK"), view.close);
        return view;
    }

    public MapCityNode data
    {
        get { return _data; }
        // Redraws on every assignment, even of the same node; assigning null keeps the old texts
        // and buttons.
        set
        {
            _data = value;
            refreshView();
        }
    }

    private bool isMe
    {
        get { return _data != null && _data.id == LoginService.Instance.userID; }
    }

    private bool isAllianceMember
    {
        get
        {
            // A union_id of 0 means no alliance, so two players without an alliance never count as
            // members; a player with no union_data is never a member.
            return _data != null && _data.union_id != 0 && LoginService.Instance.loginInfo.union_data != null
                && LoginService.Instance.loginInfo.union_data.union_id == _data.union_id;
        }
    }

    private void refreshView()
    {
        if (_data == null)
        {
            return;
        }
        // For example, union "ABC" and name "Foo" give "(ABC) Foo"; a city without an alliance
        // shows just "Foo".
        this.GetTText("Panel/nameTxt").text = _data.union_id != 0 ? "(" + _data.unionname + ") " + _data.name : _data.name;
        this.GetTText("Panel/lvTxt").text = LM.getText("com@buildLv", _data.level.ToString());
        this.GetTText("Panel/posTxt").text = PositionUtil.getStr(_data.position);
        // Own city: all three action buttons are hidden, even when the alliance check also holds.
        // Allied city: only reinforce. Any other city: attack and missile.
        transform.Find("Panel/btns/atkBtn").gameObject.SetActive(!isMe && !isAllianceMember);
        transform.Find("Panel/btns/missileBtn").gameObject.SetActive(!isMe && !isAllianceMember);
        transform.Find("Panel/btns/reinforceBtn").gameObject.SetActive(!isMe && isAllianceMember);
    }

    public void atk()
    {
        // The session is filled before BattleTroopView.create() so the new troop screen starts
        // with this march's reason and action type.
        BattleTroopSession.instance.reason = SendTroopReasoinEnum.ATK;
        BattleTroopSession.instance.armyActionType = ArmyActionEnum.ATK;
        BattleTroopView view = BattleTroopView.create();
        view.targetPos = _data.position;
        view.targetUserID = _data.id;
        Destroy(gameObject);
    }

    public void reinforce()
    {
        BattleTroopSession.instance.reason = SendTroopReasoinEnum.REINFORCE;
        BattleTroopSession.instance.armyActionType = ArmyActionEnum.REINFORCE;
        BattleTroopView view = BattleTroopView.create();
        view.targetPos = _data.position;
        view.targetUserID = _data.id;
        Destroy(gameObject);
    }

    public void launchMissile()
    {
        LanuchMissileView.create().data = _data;
        Destroy(gameObject);
    }

    public void close()
    {
        Destroy(gameObject);
    }
}
