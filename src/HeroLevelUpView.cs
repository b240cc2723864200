/*
 * Shows a hero level-up popup from a resource prefab, filled with the hero's level, name, avatar,
 * unspent fight and work skill points and the points this level grants. It stays transparent and
 * non-interactive until about 0.085 seconds pass with no stronghold alert open, then shows once.
 * Destroying it runs an unlock-new-zone command and clears the static instance.
 */
using UnityEngine;
using UnityEngine.UI;
using ProtoBuf;
using data;

public class HeroLevelUpView : MonoBehaviour
{

    public static HeroLevelUpView create() {

        GameObject _prefav = Resources.Load<GameObject>("ui/hero/HeroLevelUpView");

        GameObject _obj = MonoBehaviour.Instantiate(_prefav) as GameObject;

        return _obj.GetComponent<HeroLevelUpView>();
    }



    float _startTime;

    private void Start()
    {
        DBHeroInfo _info = LoginService.Instance.loginInfo.home_user_data.hero_info;
        // Unspent points are total minus used, e.g. 10 total and 4 used shows 6.
        this.GetTText("Panel/Button/Text1").text = LM.getText("com@heroSkill_fight:", (_info.fight_total_skill - _info.fight_use_skill).ToString());
        this.GetTText("Panel/Button/Text2").text = LM.getText("com@heroSkill_work:", (_info.work_total_skill - _info.work_use_skill).ToString());

        this.GetTText("Panel/lvTxt").text = LM.getText("com@buildLv", _info.hero_level.ToString());
        this.GetTText("Panel/skillTxt1").text = "+" + HeroDataProxy.instance.getHeroDataVOByHeroLevel(_info.hero_level).skillFightpoint.ToString();
        this.GetTText("Panel/skillTxt2").text = "+" + HeroDataProxy.instance.getHeroDataVOByHeroLevel(_info.hero_level).skillWorkpoint.ToString();
        this.GetTText("Panel/nameTxt").text = _info.hero_name.ToString();

        this.GetTImage("Panel/heroIcon/avatar").sprite = TResources.loadSprite("icon/hero/sprite/" + _info.hero_id, "png");
        _startTime = Time.time;

        _cg = GetComponent<CanvasGroup>();
        // Calling Update here hides the panel before the first frame renders.
        Update();

        if (BlockCanvas.instance != null) {
            BlockCanvas.instance.show(0f);
        }
    }

    CanvasGroup _cg;
    bool _needUpdate = true;
    private void Update()
    {
        if (!_needUpdate) {
            return;
        }

        if (_cg == null) {
            return;
        }
        // Once shown, clearing _needUpdate stops further checks, so a later stronghold alert does
        // not hide the panel again.
        if (Time.time - _startTime > 0.085f  && StrongHoldAlertView.instance == null) {
            _cg.alpha = 1;
            _cg.interactable = true;
            _needUpdate = false;
        } else {
            _cg.alpha = 0;
            _cg.interactable = false;
        }
    }

    public static HeroLevelUpView instance;
    void Awake() {
        instance = this;
    }
	public void close() {
		Destroy (gameObject);
	}

    public void research() {
        // Other popups close first, then the skill tree opens and this view destroys itself.
        new DestroyAllPopupViewsCommand().excute(null);
        HeroSkillTreeView.create();
        close();
    }

    void OnDestroy() {
        var _cmd = new UnlockNewZoneCommand();
        _cmd.excute();
        instance = null;
    }
    
}
