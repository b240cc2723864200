/*
 * Draws a kingdom's central building on the battle map: art loaded per kingdom number, grayed
 * outside the local player's kingdom and, when an alliance holds it, an alliance name, emblem and
 * countdown. Setting data redraws at once. refreshKing requests alliance info, and onGetUnionInfo
 * fills the labels when a matching reply arrives and then unsubscribes. OnDestroy drops that
 * subscription if a reply is still pending.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BattleObjectMiracle : ISOObject {
    /// <summary>
    /// Label colors used by getColor, in the order self, alliance member, otherwise enemy.
    /// </summary>
    public Color selfColor;
    public Color friendColor;
    public Color enemeyColor;
    public Color kingColor;
    
    private data.MapCenterNode _data;
    /// <summary>
    /// Assigning the same reference is ignored. A new node redraws immediately instead of waiting
    /// for Update.
    /// </summary>
    public data.MapCenterNode data {
        get {
            return _data;
        }
        set {
            if (value == _data) {
                return;
            }
            _data = value;
            _invalidate = true;
            refreshView();
        }
    }
    private bool _invalidate;
    
    private void Start() {
        
        // The container's own renderer is hidden; the art is drawn by its "sprite" child.
        transform.Find("container").GetComponent<SpriteRenderer>().enabled = false;
    }
    private SpriteRenderer _sprite;
    private SpriteRenderer sprite {
        get {
            if (_sprite == null) {
                _sprite = transform.Find("container/sprite").GetComponent<SpriteRenderer>();
            }
            return _sprite;
        }
    }
    
    private void OnEnable() {
    }

    private void OnDisable() {
        _invalidate = false;
    }

    private void Update() {
        if (_invalidate) {
            refreshView();
        }
    }
    
    private GameObject view {
        get {
            return transform.Find("Canvas").GetComponent<GlobalCanvasDelegate>().view;
        }
    }
    
    private Coroutine _cor;
    /// <summary>
    /// Kingdom whose art is loaded. -1 forces a load on the first refresh, and after that the art
    /// is reloaded only when k changes or no sprite is set.
    /// </summary>
    private int _lastK = -1;
    
    private void refreshView() {
        _invalidate = false;
        if (this.data == null) {
            return;
        }
        
        // Example: position.k 5 loads "battle/miracle/5". If that fails the sprite becomes null,
        // and onTouchClick then ignores taps.
        if (_lastK != _data.position.k || sprite.sprite == null) {
            Sprite s = TResources.loadSprite("battle/miracle/" + _data.position.k, "png");
            if (s != null)
            {
                sprite.sprite = s;
            }
            else
            {
                sprite.sprite = null;
            }

            _lastK = _data.position.k;
            
            float height = sprite.bounds.max.y - sprite.bounds.min.y;
            // The collider is moved to the art's offset so taps land where the building is drawn.
            sprite.transform.localPosition = new Vector3(0, 1, 0);
            transform.Find("container/collider").transform.localPosition = sprite.transform.localPosition;
            // Depth 999 becomes sortingOrder 1018 through setDepth.
            setDepth(999);
        }
        
        refreshIsSelfKingdom();
        refreshKing();
        
        // The countdown shows only while an alliance holds the building and status is 1. The
        // previous coroutine is stopped first so a single countdown runs.
        if(this.data.union_id != 0 && this.data.status == 1){
            if (_cor != null) {
                StopCoroutine(_cor);
            }
            view.transform.Find("cdTxt").GetComponent<Text>().enabled = true;
            view.transform.Find("txtBg").GetComponent<Image>().enabled = true;
            view.transform.Find("cdTxt").GetComponent<Text>().color = getColor();
            _cor = StartCoroutine(updateOccupyCD());
        } else {
            view.transform.Find("cdTxt").GetComponent<Text>().enabled = false;
            view.transform.Find("txtBg").GetComponent<Image>().enabled = false;
        }
    }
    
    /// <summary>
    /// Every second, shows the time until concer_end_time in server time, clamped at 0 rather than
    /// going negative. It runs until refreshView stops it.
    /// </summary>
    private IEnumerator updateOccupyCD() {
        Text nameTxt = view.transform.Find("cdTxt").GetComponent<Text>();
        while (true) {
            int leftTime = (int)this.data.concer_end_time - LoginService.Instance.serverTime;
            if (leftTime < 0) {
                leftTime = 0;
            }
            nameTxt.text = DateUtil.getTimeStr(leftTime);
            yield return new WaitForSeconds(1);
        }
    }
    
    /// <summary>
    /// With a union, asks the service for its info and listens for the reply. Without one, hides
    /// the name, emblem and background.
    /// </summary>
    private void refreshKing(){
        if(this.data.union_id != 0){
            AllianceCreateAndJoinService.instance.reqAllianceSimpleInfo(new List<int>{this.data.union_id});
            AllianceCreateAndJoinService.instance.addEventListener("ON_GET_ALLIANCE_SIMPLE_INFO", onGetUnionInfo);
         } else {
            Text nameTxt = view.transform.Find("nameTxt").GetComponent<Text>();
            Image iconImg = view.transform.Find("icon").GetComponent<Image>();
            Image bgImg = view.transform.Find("BG").GetComponent<Image>();
            nameTxt.enabled = false;
            iconImg.enabled = false;
            bgImg.enabled = false;
        }
    }
    
    /// <summary>
    /// Replies whose first entry is another union are ignored and the listener stays, so it waits
    /// for a matching reply. Example: union_pic 2 loads "icon/alliance/slogan/2".
    /// </summary>
    private void onGetUnionInfo(TEvent e){
        List<data.UnionSimpleInfo> list = e.data as List<data.UnionSimpleInfo>;
        if(list.Count > 0 && list[0].union_id == this.data.union_id && this.data.union_id != 0){
            AllianceCreateAndJoinService.instance.removeEventListener("ON_GET_ALLIANCE_SIMPLE_INFO", onGetUnionInfo);
            Text nameTxt = view.transform.Find("nameTxt").GetComponent<Text>();
            Image iconImg = view.transform.Find("icon").GetComponent<Image>();
            Image bgImg = view.transform.Find("BG").GetComponent<Image>();
            nameTxt.text = list[0].union_nick;
            nameTxt.color = getColor();
            iconImg.sprite = TResources.loadSprite("icon/alliance/slogan/" + list[0].union_pic, "png");
            nameTxt.enabled = true;
            iconImg.enabled = true;
            bgImg.enabled = true;
        }
    }

    /// <summary>
    /// Grays only by kingdom. Unlike the city, ownership makes no difference.
    /// </summary>
    public void refreshIsSelfKingdom() {
        if (this.data == null) {
            return;
        }
        bool inMyKingdom = LoginService.Instance.userPosition.k == this.data.position.k;
        sprite.color = !inMyKingdom ? Color.gray : Color.white;
    }
	
	public override void setDepth(int depth)
    {
        // Adds 19 so the building sorts above city and monster sprites that are given the same
        // depth.
        sprite.sortingOrder = sprite.sortingOrder = depth + 19; 
    }
    
    /// <summary>
    /// Taps are ignored without data or without loaded art.
    /// </summary>
    public override void onTouchClick(TileVOWithK vo)
    {
        if (this.data == null) {
            return;
        }
        if (sprite.sprite == null) {
            return;
        }
        BattleMiracleView.create().data = this.data;
    }
    
    private Color getColor() {
        if (this.data == null)
        {
            return Color.white;
        }
        if (this.data.user_id == LoginService.Instance.userID)
        {
            return selfColor;
        }
        if (AllianceCreateAndJoinService.instance.getIsAllianceMember(this.data.user_id))
        {
            return friendColor;
        }
        return enemeyColor;
    }
    
    private void OnDestroy()
    {
    	if(AllianceCreateAndJoinService.hasIntance())
        {
        	AllianceCreateAndJoinService.instance.removeEventListener("ON_GET_ALLIANCE_SIMPLE_INFO", onGetUnionInfo);
		}
    }
}
