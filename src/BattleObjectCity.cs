/*
 * Draws a player's city on the battle map: level-based art, a level badge, a name label colored by
 * its relation to the local player, a title icon and status icons. Setting data only marks the
 * view dirty, and Update redraws it once on the next frame. Each redraw restarts a coroutine that
 * re-checks attack and status end times against server time every second and toggles the hurt,
 * peace, anti-spy, shield, iron and slave icons. OnEnable subscribes to alliance and title events
 * that refresh the name and title. OnDisable unsubscribes, stops the loop and any pending reveal,
 * and hides the status icons.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class BattleObjectCity : ISOObject
{
    /// <summary>
    /// Name label colors, picked by getNameColor in the order king, self, alliance member,
    /// otherwise enemy.
    /// </summary>
    public Color selfColor;
    public Color friendColor;
    public Color enemeyColor;
    public Color kingColor;
    
    
	
	private Text _nameTxt;
    private Image _titleImg;
    private Image _titleFrame;
    private BuildingLV _lvTxt;
    private SpriteRenderer _sprite;
    
    private Transform _statusTrans;
    
	/// <summary>
	/// Dirty flag set by the data setter and by OnEnable. Update redraws while it is set, and
	/// refreshView clears it.
	/// </summary>
	private bool _invalidate = false;
	private data.MapCityNode _data;
	
	/// <summary>
	/// Level art indexed by getSpriteByLevel. It needs at least one entry, because refreshView
	/// clamps the index to Count - 1.
	/// </summary>
	public List<Sprite> sprites = new List<Sprite>();
	
	/// <summary>
	/// Hurt level currently shown. -1 means none yet, so the next setCityHurtStatus call always
	/// applies; OnDisable resets it to -1.
	/// </summary>
	private int _cityHurtStatus = -1;
	/// <summary>
	/// Cached on/off state of each status icon, so the refresh methods only touch a child object
	/// when its value changes.
	/// </summary>
	private bool _peaceStatus = false;
	private bool _antiSpyStatus = false;
    private bool _shieldStatus = false;
    private bool _ironStatus = false;
    private bool _slaveStatus = false;
    /// <summary>
    /// Title art searched by getSpriteByTitle. Each sprite's name must parse as an integer resource
    /// id, or int.Parse throws.
    /// </summary>
    public Sprite[] titleSprites;
    
	/// <summary>
	/// The running refreshStatus loop, kept so a redraw or disable can stop it before another one
	/// starts.
	/// </summary>
	private Coroutine _cor;
	
    /// <summary>
    /// Renderer of the "sprite" child, looked up on first use and then cached.
    /// </summary>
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
    
    private GameObject view
    {
        get
        {
            // Looks up the Canvas child's delegate on every access, with no caching.
            return transform.Find("Canvas").GetComponent<GlobalCanvasDelegate>().view;
        }
    }
    
    private void Awake()
    {
        // Found in Awake rather than Start, because OnEnable's visible setter needs the badge and
        // OnEnable runs before Start.
        _lvTxt = transform.Find("BuildingLV").GetComponent<BuildingLV>();
    }
    
    private void Start()
    {
        // Hides the title, art, name and badge until refreshView shows what the data calls for.
        // refreshView relies on the references found here.
        _statusTrans = transform.Find("status").transform;
        _nameTxt = view.transform.Find("nameTxt").GetComponent<Text>();
        _titleImg = view.transform.Find("title/icon").GetComponent<Image>();
        _titleImg.enabled = false;
        _titleFrame = view.transform.Find("title").GetComponent<Image>();
        _titleFrame.enabled = false;
        sprite.enabled = false;
        _nameTxt.enabled = false;
        _lvTxt.gameObject.SetActive(false);
        refreshView();
    }

    private void Update()
    {
        if (_invalidate)
        {
            refreshView();
        }
    }
    
    private bool _visible = true;
    
    private void OnEnable()
    {
        AllianceCreateAndJoinService.instance.addEventListener("ON_CREATE_ALLIANCE", onAllianceChange);
        AllianceCreateAndJoinService.instance.addEventListener("ON_LEAVE_ALLIANCE", onAllianceChange);
        KnightedService.GetInstance.AddEventListener("ON_GET_KINGS", onKnightChange);
        // Forces a redraw on re-enable, since OnDisable cleared the flag and switched the status
        // icons off.
        _invalidate = true;
        // Also undoes a hide left by setVisibleAfter, because OnDisable cancelled the pending
        // reveal.
        visible = true;
    }

    private void OnDisable()
    {
        _invalidate = false;
        if (_cor != null)
        {
            StopCoroutine(_cor);
        }
        _cor = null;
        CancelInvoke("becomeVisible");
        // _statusTrans is only assigned in Start, so it can still be null here.
        if (_statusTrans != null)
        {
            _statusTrans.Find("peace").gameObject.SetActive(false);
            _statusTrans.Find("hurt1").gameObject.SetActive(false);
            _statusTrans.Find("hurt2").gameObject.SetActive(false);
            _statusTrans.Find("hurt3").gameObject.SetActive(false);
            _cityHurtStatus = -1;
            _statusTrans.Find("antiSpy").gameObject.SetActive(false);
            _statusTrans.Find("shield").gameObject.SetActive(false);
            _statusTrans.Find("iron").gameObject.SetActive(false);
            _statusTrans.Find("slave").gameObject.SetActive(false);

        }
        
        if(AllianceCreateAndJoinService.hasIntance())
        {
        	AllianceCreateAndJoinService.instance.removeEventListener("ON_CREATE_ALLIANCE", onAllianceChange);
        	AllianceCreateAndJoinService.instance.removeEventListener("ON_LEAVE_ALLIANCE", onAllianceChange);
		}
		
		if(KnightedService.HasInstance)
        {
        	KnightedService.GetInstance.RemoveEventListener("ON_GET_KINGS", onKnightChange);
		}
		
        
    }

	private void onAllianceChange(TEvent e)
    {
    	// Joining or leaving an alliance changes both the name prefix and the name color.
    	refreshName();
    }

	private void onKnightChange(TEvent e)
	{
		refreshName();
    	refreshTitle();
	}

    /// <summary>
    /// Assigning the same reference is ignored. A new node only flags a redraw, so several
    /// assignments in one frame cost a single refreshView.
    /// </summary>
    public data.MapCityNode data
    {
        get
        {
            return _data;
        }
        set
        {
            if (value == _data)
            {
                return;
            }
            _data = value;
            _invalidate = true;
            
        }
    }
    
    /// <summary>
    /// With no data, hides the art, name and badge. Otherwise it fills the name, title, badge and
    /// art, tints by kingdom and restarts the status loop.
    /// </summary>
    public void refreshView()
    {
        _invalidate = false;
        if (this.data == null)
        {
            sprite.enabled = false;
            _nameTxt.enabled = false;
            _lvTxt.gameObject.SetActive(false);
            return;
        }
        sprite.enabled = true;
        _nameTxt.enabled = true;
        refreshName();
        refreshTitle();
        _lvTxt.gameObject.SetActive(true);
        
        _lvTxt.setLevel(this.data.level);
        // Example: level 12 gives index 1. With only two sprites, level 20 gives 2, which is
        // clamped to 1.
        int ind = Mathf.Clamp(getSpriteByLevel(this.data.level), 0, sprites.Count - 1);
        if(BattleService.Instance.fightingK == this.data.base_k && this.data.base_k != LoginService.Instance.userPosition.k){
            sprite.sprite = sprites[ind];
        } else {
            sprite.sprite = sprites[ind];
        }
        refreshIsSelfKingdom();
        // Stops the previous loop so only one status coroutine runs per city.
        if (_cor != null)
        {
            StopCoroutine(_cor);
        }
        _cor = StartCoroutine(refreshStatus());
    }
    
    /// <summary>
    /// Example: union_id 3 with unionname "ABC" and name "Foo" gives "(ABC) Foo"; union_id 0 shows
    /// just "Foo". Events can arrive before Start or without data, which is why both values are
    /// checked.
    /// </summary>
    private void refreshName()
    {
    	if (this.data != null && _nameTxt != null)
        {
        	if(this.data.union_id != 0){
	            _nameTxt.text = "(" + this.data.unionname + ") " + this.data.name;
	        } else {
	            _nameTxt.text = this.data.name; 
	        }
	        _nameTxt.color = getNameColor();
        }
    }

	/// <summary>
	/// The icon stays hidden unless the owner's title id maps to a config entry whose resource id
	/// matches a sprite in titleSprites. _titleImg is null until Start.
	/// </summary>
	private void refreshTitle() {
		if (_titleImg == null)
        {
            return;
        }
        
		_titleImg.enabled = false;
		if(this.data != null) {
			int questTitle = KnightedService.GetInstance.getUserTitle(this.data.id);

            KnightedVO vo = KnightedConfProxy.GetInstance.GetKnightedVOByID(questTitle);
            if (vo != null)
            {
                Sprite _sprite = this.getSpriteByTitle(vo.nResID);
                if (_sprite != null)
                {
                    _titleImg.sprite = this.getSpriteByTitle(vo.nResID);
                    _titleImg.enabled = true;
                }
            }
		}
	}
	
	/// <summary>
	/// Scans titleSprites linearly and returns the first sprite whose parsed name equals title, or
	/// null if none does.
	/// </summary>
	private Sprite getSpriteByTitle(int title)
	{
		foreach(Sprite s in titleSprites)
		{
			if(int.Parse(s.name) == title)
			{
				return s;	
			}
		}	
		return null;
	}
    
    /// <summary>
    /// Level bands: below 10 gives 0, 10 to 14 gives 1, and 15 or above gives 2.
    /// </summary>
    private int getSpriteByLevel(int level){
        if(level < 10){
            return 0;
        } else if (level < 15){
            return 1;
        } else {
            return 2;
        }
    }
    
    /// <summary>
    /// Grays a city in another kingdom unless it belongs to the local player, whose own city stays
    /// white anywhere.
    /// </summary>
    public void refreshIsSelfKingdom()
    {
        if (this.data == null)
        {
            return;
        }
        bool inMyKingdom = LoginService.Instance.userPosition.k == this.data.position.k;
        bool isme = LoginService.Instance.userID == this.data.id;
        sprite.color = !inMyKingdom && !isme ? Color.gray : Color.white;
    }
    
    /// <summary>
    /// Setting each cached flag to true before passing false forces every icon off, because the
    /// refresh methods skip unchanged values. Without attack_status the hurt level becomes 0 and
    /// the loop never runs, so the status icons stay off.
    /// </summary>
    private IEnumerator refreshStatus()
    {
        if (this.data == null)
        {
            yield break;
        }
        _peaceStatus = true;
        refreshPeaceStatus(false);
        _antiSpyStatus = true;
        refreshAntiSpyStatus(false);
        _ironStatus = true;
        refreshIronStatus(false);
        _shieldStatus = true;
        refreshShieldStatus(false);
        _slaveStatus = true;
        refreshSlaveStatus(false);
        if (this.data.attack_status == null)
        {
            setCityHurtStatus(0);
            yield break;
        }
        while (true)
        {
            int nowTime = LoginService.Instance.serverTime;
            // Type 1 or an expired end_time shows no damage. Example: type 3 before end_time shows
            // hurt2.
            if (this.data.attack_status.type == 1 || nowTime >= (int)this.data.attack_status.end_time)
            {
                setCityHurtStatus(0);
            }
            else
            {
                setCityHurtStatus(this.data.attack_status.type);
            }
            // The first pass records which of status types 5 (peace), 6 (anti-spy), 7 (shield) and
            // 8 (iron) still have time left.
            int len = this.data.status.Count;
            bool hasPeace = false;
            bool hasAntiSpy = false;
            bool hasShiel = false;
            bool hasIron = false;
            for (int i = 0; i < len; i++)
            {
                data.MapCityStatus s = this.data.status[i];
                int leftTime = (int)s.end_time - nowTime;
                if (leftTime > 0)
                {
                    if (s.type == 5)
                    {
                        hasPeace = true;
                    }
                    if (s.type == 6)
                    {
                        hasAntiSpy = true;
                    }
                    if (s.type == 7)
                    {
                        hasShiel = true;
                    }
                    if (s.type == 8)
                    {
                        hasIron = true;
                    }
                }
            }
            // The second pass applies priority: peace suppresses the other three, and iron also
            // suppresses anti-spy. An icon is only updated while an entry of its type is in the
            // list.
            for (int i = 0; i < len; i++)
            {
                data.MapCityStatus s = this.data.status[i];
                if (s.type == 5)
                {
                    refreshPeaceStatus(hasPeace);
                }
                else if (s.type == 6)
                {
                    refreshAntiSpyStatus(hasAntiSpy && !hasPeace && !hasIron);
                }
                else if (s.type == 7)
                {
                    refreshShieldStatus(hasShiel & !hasPeace);
                }
                else if (s.type == 8)
                {
                    refreshIronStatus(hasIron && !hasPeace);
                }
            }
			// The slave icon is on whenever at least one prison hero is listed.
			refreshSlaveStatus(this.data.prison_hero != null && this.data.prison_hero.Count > 0);
            // Re-checking every second means an expiry shows up within about a second.
            yield return new WaitForSeconds(1);
        }
    }
    
    /// <summary>
    /// Status 0 or 1 hides all hurt icons; status n of 2 or more shows hurt(n-1). Example: 4 shows
    /// hurt3.
    /// </summary>
    private void setCityHurtStatus(int status)
    {
        if (status == _cityHurtStatus)
        {
            return;
        }
        _cityHurtStatus = status;
        _statusTrans.Find("hurt1").gameObject.SetActive(false);
        _statusTrans.Find("hurt2").gameObject.SetActive(false);
        _statusTrans.Find("hurt3").gameObject.SetActive(false);
        if (status > 1)
        {
            _statusTrans.Find("hurt" + (status - 1)).gameObject.SetActive(true);
        }
    }
    
    /// <summary>
    /// Same cache-then-toggle pattern as the other icon methods.
    /// </summary>
    private void refreshPeaceStatus(bool on)
    {
        if (on == _peaceStatus)
        {
            return;
        }
        _peaceStatus = on;
        _statusTrans.Find("peace").gameObject.SetActive(on);
    }
    
    private void refreshAntiSpyStatus(bool on)
    {
        if (on == _antiSpyStatus)
        {
            return;
        }
        _antiSpyStatus = on;
        _statusTrans.Find("antiSpy").gameObject.SetActive(on);
    }
    
    private void refreshShieldStatus(bool on)
    {
        if (on == _shieldStatus)
        {
            return;
        }
        _shieldStatus = on;
        _statusTrans.Find("shield").gameObject.SetActive(on);
    }
    
    private void refreshIronStatus(bool on)
    {
        if (on == _ironStatus)
        {
            return;
        }
        _ironStatus = on;
        _statusTrans.Find("iron").gameObject.SetActive(on);
    }
    
	private void refreshSlaveStatus(bool on)
    {
        if (on == _slaveStatus)
        {
            return;
        }
        _slaveStatus = on;
        _statusTrans.Find("slave").gameObject.SetActive(on);
    }
	
	/// <summary>
	/// Only the main sprite takes the map depth.
	/// </summary>
	public override void setDepth(int depth)
    {
        sprite.sortingOrder = depth;
    }
	
	public override void onTouchClick(TileVOWithK vo)
    {
        BattleCityView.create().data = this.data;
    }
	
	/// <summary>
	/// Hiding deactivates the sprite, Canvas and status children together, so the label and icons
	/// go with them. The badge's renderer is also switched directly.
	/// </summary>
	public bool visible
    {
		get
		{
			return _visible;
		}
		set
        {
			_visible = value;
			
			_lvTxt.gameObject.SetActive(value);
			transform.Find("sprite").gameObject.SetActive(value);
			transform.Find("Canvas").gameObject.SetActive(value);
			transform.Find("status").gameObject.SetActive(value);
			_lvTxt.GetComponent<SpriteRenderer>().enabled = value;
			
			
        }
    }
    

	
	/// <summary>
	/// Hides now and shows again after time seconds. A newer call cancels an older pending reveal
	/// so only the last delay counts, and OnDisable cancels it too.
	/// </summary>
	public void setVisibleAfter(float time)
    {
        
        visible = false;
		CancelInvoke("becomeVisible");
		Invoke("becomeVisible", time);
    }
	private void becomeVisible()
    {
        visible = true;
    }
    
    /// <summary>
    /// King is checked first, so a king who is also the local player still gets kingColor.
    /// </summary>
    private Color getNameColor()
    {
        if (this.data == null)
        {
            return Color.white;
        }
        if (KnightedService.GetInstance.getIsKing(this.data.id))
        {
            return kingColor;
        }
        if(this.data.id == LoginService.Instance.userID){
            return selfColor;
        }
        if (AllianceCreateAndJoinService.instance.getIsAllianceMember(this.data.id))
        {
            return friendColor;
        }
        return enemeyColor;
    }
    
    
}
