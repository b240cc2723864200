/*
 * Guides the player to their own city on the world map: start resets the camera tween and closes
 * popups, each highlight search disables the world's MouseListener, and onComplete re-enables it.
 */
using UnityEngine;

//进入大世界，关闭提示
public class Tuto401:ATuto {
    public Tuto401():base() {
    }

    GameObject _globalWorld;

    protected override void initData() {
        base.initData();
        _vo.needClickInfoView = true;
    }

    /// <summary>
    /// The tagged object is looked up once and cached; a null result is retried on the next call.
    /// </summary>
    GameObject getGlobalWorld() {
        if (_globalWorld == null)
        {
            _globalWorld = GameObject.FindGameObjectWithTag("GlobalWorld");
        }
        return _globalWorld;
    }

    protected override UnityEngine.GameObject getHighLightObject() {
        var gw = getGlobalWorld();
        if (gw == null) return null;

        //禁止操作世界
        gw.GetComponent<MouseListener>().enabled = false;

        var comps = gw.GetComponentsInChildren<BattleObjectCity>();
        var count = comps.Length;
        for (int i = 0; i < count; ++i) {
            var v = comps[i];
            // The player's city is the one whose data id equals the logged-in user ID.
            if (v.data != null && v.data.id == LoginService.Instance.userID) {
                return v.gameObject;
            }
        }
        return null;
    }

    protected override void onStart() {
        // With no world object, start returns before touching the camera or popups.
        var gw = getGlobalWorld();
        if (gw == null) return;
        //让相机回到正常位置
        MoveToTile.pos = null;
        var tweenView = GameObject.Find("MoveToTile").GetComponent<MoveToTile>();
        tweenView.restart();

        var cmd = new DestroyAllPopupViewsCommand();
        cmd.excute(null);
    }

    public override void onComplete() {
        var gw = getGlobalWorld();
        if (gw == null) return;
        gw.GetComponent<MouseListener>().enabled = true;
    }

    public override bool isComplete() {
        return _infoViewClicked;
    }
}
