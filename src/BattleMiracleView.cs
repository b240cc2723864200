/*
 * Builds the miracle popup with its buttons; assigning data draws the position, status and buttons
 * once, while Update redraws the countdown every frame. Attacking sends the occupy action under
 * the ATK reason, and reinforcing uses REINFORCE_MIRACLE for both fields. Both actions target the
 * miracle's user_id and close the popup.
 */
using UnityEngine;
using UnityEngine.UI;
using data;

/// <summary>
/// Popup of the miracle (kingdom centre) tapped on the world map: position, status and the time
/// left, the holder's alliance, and the actions: reinforce it when the player's alliance holds it,
/// else attack it.
/// </summary>
public class BattleMiracleView : MonoBehaviour
{
    private MapCenterNode _data;

    public static BattleMiracleView create()
    {
        BattleMiracleView view = ViewBuildUtil.CreateView<BattleMiracleView>("BattleMiracleView");
        Transform root = view.transform;
        ViewBuildUtil.AddText(root, "Panel/posTxt", string.Empty);
        ViewBuildUtil.AddText(root, "Panel/statusTxt", string.Empty);
        ViewBuildUtil.AddText(root, "Panel/timeTxt", string.Empty);
        ViewBuildUtil.AddButton(root, "Panel/btns/atkBtn", LM.getText("com@attack"), view.atk);
        ViewBuildUtil.AddButton(root, "Panel/btns/reinforceBtn", LM.getText("com@supporting"), view.reinforce);
        ViewBuildUtil.AddButton(root, "Panel/closeBtn", LM.getText("com@OK"), view.close);
        return view;
    }

    public MapCenterNode data
    {
        get { return _data; }
        set
        {
            _data = value;
            refreshView();
        }
    }

    private bool heldByMyAlliance
    {
        get
        {
            return _data != null && _data.union_id != 0 && LoginService.Instance.loginInfo.union_data != null
                && LoginService.Instance.loginInfo.union_data.union_id == _data.union_id;
        }
    }

    void Update()
    {
        // The countdown only starts once data is set, because the text would otherwise have
        // nothing to count down to.
        if (_data != null)
        {
            // The value is seconds left until the status ends. For example, an end time of 1000
            // and a server time of 940 show 60 seconds; once the end time has passed, 0 is shown
            // instead of a negative value.
            int left = (int)_data.status_end_time - LoginService.Instance.serverTime;
            this.GetTText("Panel/timeTxt").text = LM.getText("com@leftTime:", DateUtil.getTimeStr(left > 0 ? left : 0));
        }
    }

    private void refreshView()
    {
        if (_data == null)
        {
            return;
        }
        this.GetTText("Panel/posTxt").text = PositionUtil.getStr(_data.position);
        // The status is shown as its raw value, not as localized text.
        this.GetTText("Panel/statusTxt").text = _data.status.ToString();
        // Exactly one of attack and reinforce is visible, decided by whether the player's alliance
        // holds the miracle.
        transform.Find("Panel/btns/atkBtn").gameObject.SetActive(!heldByMyAlliance);
        transform.Find("Panel/btns/reinforceBtn").gameObject.SetActive(heldByMyAlliance);
    }

    public void atk()
    {
        BattleTroopSession.instance.reason = SendTroopReasoinEnum.ATK;
        // An attack on the miracle is sent as an occupy action, while the reason stays ATK.
        BattleTroopSession.instance.armyActionType = ArmyActionEnum.OCC;
        BattleTroopView view = BattleTroopView.create();
        view.targetPos = _data.position;
        view.targetUserID = _data.user_id;
        Destroy(gameObject);
    }

    public void reinforce()
    {
        BattleTroopSession.instance.reason = SendTroopReasoinEnum.REINFORCE_MIRACLE;
        BattleTroopSession.instance.armyActionType = ArmyActionEnum.REINFORCE_MIRACLE;
        BattleTroopView view = BattleTroopView.create();
        view.targetPos = _data.position;
        view.targetUserID = _data.user_id;
        Destroy(gameObject);
    }

    public void close()
    {
        Destroy(gameObject);
    }
}
