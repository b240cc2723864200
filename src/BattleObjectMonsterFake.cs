/*
 * Sets up a monster that loads its name and idle animation but keeps its art fully transparent,
 * with the name, timer label and life bar hidden. Setting data flags a redraw for the next Update,
 * and each redraw applies the transparency and hiding again.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattleObjectMonsterFake : ISOObject
{
    private data.MapMonsterNode _data;
    private Text _nameTxt;
    private Text _timeTxt;
    private MonsterLifeBar _lifeBar;
    private bool _invalidate = false;
    private SpriteRenderer _sprite;
    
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
        _nameTxt = view.transform.Find("nameTxt").GetComponent<Text>();
        // Set in Awake because OnEnable's visible setter uses these labels and the bar.
        _timeTxt = view.transform.Find("timeTxt").GetComponent<Text>();
        _lifeBar = transform.Find("lifeBar").GetComponent<MonsterLifeBar>();
        GetComponent<SpriteRenderer>().enabled = false;
    }

    private void Start() {
        refreshView();
    }

    private SpriteRenderer sprite
    {
        get
        {
            if (_sprite == null)
            {
                _sprite = transform.Find("sprite").GetComponent<SpriteRenderer>();
            }
            return _sprite;
        }
    }
    
    private bool _visible = true;
    /// <summary>
    /// Leaves the sprite alone; the sprite is hidden through its zero-alpha color instead.
    /// </summary>
    private bool visible
    {
        set
        {
            _visible = value;
            _nameTxt.enabled = value;
            _timeTxt.enabled = value;
            _lifeBar.gameObject.SetActive(value);
        }
    }

    private void OnEnable()
    {
        _invalidate = true;
        visible = false;
    }

    private void OnDisable()
    {
        _lastMonsterID = 0;
        _invalidate = false;
    }

    private void Update()
    {
        if (_invalidate)
        {
            refreshView();
        }
    }

    /// <summary>
    /// resID of the loaded animation. 0 means none, so the animation is re-initialised only when
    /// the kind changes.
    /// </summary>
    private int _lastMonsterID;
    private void refreshView()
    {
        _invalidate = false;
        if (this.data == null)
        {
            return;
        }
        MonsterVO monVo = MonsterProxy.instance.getMonsterVOByID(this.data.res_id);
        _nameTxt.text = monVo.name;
        if (_lastMonsterID != monVo.resID)
        {
            _lastMonsterID = monVo.resID;
            RuntimeAni ani = sprite.GetComponent<RuntimeAni>();
            // Duration is given in milliseconds and converted to seconds, e.g. 800 becomes 0.8.
            ani.init(monVo.idelSprite, monVo.aniVO.numW_idel, monVo.aniVO.numH_idel, monVo.aniVO.totalNum_idel, monVo.aniVO.duration_idel/1000.0f);
        }
        // Zero alpha keeps the animation running while nothing is visible.
        sprite.color=new Color(0,0,0,0);
        visible = false;
    }
}
