/*
 * Draws a monster on the battle map with its animated idle sprite, name and life bar. Setting data
 * flags a redraw for the next Update. On frames without a redraw, Update checks the battle
 * service's attack-animation list and hides the monster while an animation starts at its position,
 * showing it again afterwards. OnEnable hides it and queues a redraw. OnDisable resets click and
 * animation state so the object starts fresh when re-enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BattleObjectMonster : ISOObject
{
    private data.MapMonsterNode _data;
    private Text _nameTxt;
    private MonsterLifeBar _lifeBar;
    private bool _invalidate = false;
    private SpriteRenderer _sprite;

    /// <summary>
    /// When false, taps are ignored; OnDisable sets it back to true.
    /// </summary>
    public bool canClick = true;

    public data.MapMonsterNode data {
        get {
            return _data;
        }
        set {
            if (value == _data) {
                return;
            }
            _data = value;
            _invalidate = true;
            
        }
    }

    private GameObject view {
        get {
            return transform.Find("Canvas").GetComponent<GlobalCanvasDelegate>().view;
        }
    }

    private void Awake() {
        // Set in Awake because OnEnable's visible setter uses these, and OnEnable runs before
        // Start.
        _nameTxt = view.transform.Find("nameTxt").GetComponent<Text>();
        _lifeBar = transform.Find("lifeBar").GetComponent<MonsterLifeBar>();
        // The root renderer is hidden; the art is drawn by the "sprite" child.
        GetComponent<SpriteRenderer>().enabled = false;
    }

    private void Start() {
        refreshView();
    }

    private SpriteRenderer sprite {
        get {
            if (_sprite == null) {
                _sprite = transform.Find("sprite").GetComponent<SpriteRenderer>();
            }
            return _sprite;
        }
    }

    private bool _visible = true;
    private bool visible {
        set {
            _visible = value;
            sprite.enabled = value;
            _nameTxt.enabled = value;
            _lifeBar.gameObject.SetActive(value);
        }
    }

    private void OnEnable() {
        _invalidate = true;
        // Starts hidden. checkForAtkAni shows it after the refresh if no attack animation covers
        // its position.
        visible = false;
    }

    private void OnDisable() {
        canClick = true;
        _lastMonsterID = 0;
        _invalidate = false;
    }

    private void Update() {
        if (_invalidate) {
            refreshView();
        } else {
            checkForAtkAni();
        }
    }

    /// <summary>
    /// resID of the loaded animation. 0 means none, so the animation is re-initialised only when
    /// the monster kind changes.
    /// </summary>
    private int _lastMonsterID;
    private void refreshView() {
        _invalidate = false;
        if (this.data == null) {
            return;
        }
        MonsterVO monVo = MonsterProxy.instance.getMonsterVOByID(this.data.res_id);
        // getMonsterVOByID may return null for an unknown kind, as updateLife also allows for.
        if (monVo == null) {
            updateLife();
            checkForAtkAni();
            return;
        }
        _nameTxt.text = monVo.name;
        if (_lastMonsterID != monVo.resID) {
            _lastMonsterID = monVo.resID;
            RuntimeAni ani = sprite.GetComponent<RuntimeAni>();
            // Duration is given in milliseconds and converted to seconds, e.g. 800 becomes 0.8.
            ani.init(monVo.idelSprite, monVo.aniVO.numW_idel, monVo.aniVO.numH_idel, monVo.aniVO.totalNum_idel, monVo.aniVO.duration_idel / 1000f);
        }
        updateLife();
        checkForAtkAni();
    }

    /// <summary>
    /// Drops alpha linearly to 0 over 30 frames; frame 15 gives 0.5.
    /// </summary>
    private IEnumerator fadeOut(CanvasGroup c) {
        int totalFrame = 30;
        for (int i = 1; i <= totalFrame; i++) {
            c.alpha = 1 - i * 1.0f / totalFrame;
            yield return null;
        }
    }

    /// <summary>
    /// Lerps alpha toward 1 over 60 frames. The last step has t = 1, so alpha ends at exactly 1.
    /// </summary>
    private IEnumerator fadeIn(CanvasGroup c) {
        int totalFrame = 60;
        for (int i = 1; i <= totalFrame; i++) {
            c.alpha = Mathf.Lerp(c.alpha, 1f, i * 1.0f / totalFrame);
            yield return null;
        }
    }

    private void updateLife() {
        MonsterVO monVo = MonsterProxy.instance.getMonsterVOByID(this.data.res_id);
        if (monVo != null) {
            // Shows remaining hp against the kind's max hp. An unknown kind shows a full bar of
            // 1/1.
            _lifeBar.setLife((ulong)this.data.lefthp, monVo.hp);
        } else {
            _lifeBar.setLife(1, 1);
        }
    }

    public override void setDepth(int depth) {
        sprite.sortingOrder = sprite.sortingOrder = depth;
    }
    
    public override void onTouchClick(TileVOWithK vo) {
        if (!canClick) {
            return;
        }
        
        if (this.data == null) {
            return;
        }
        HeroTroopView.create().data = this.data;
    }

    /// <summary>
    /// Hidden while any attack animation starts at this monster's position. The setter is only
    /// called on a change, so frames with no change do no work.
    /// </summary>
    private void checkForAtkAni() {
        if (this.data == null) {
            return;
        }

        List<AtkAniData> atkList = BattleService.Instance.atkList;
        int len = atkList.Count;
        bool isCoverWithAtkAni = false;
        for (int i = 0; i < len; i++) {
            AtkAniData p = atkList[i];
            if (PositionUtil.isPositionTheSame(p.startPos, this.data.position)) {
                isCoverWithAtkAni = true;
                break;
            }
        }
        if (isCoverWithAtkAni) {
            if (_visible) {
                visible = false;
            }
        } else {
            if (!_visible) {
                visible = true;
            }
        }
    }
}
