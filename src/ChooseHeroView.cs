/*
 * Shows three heroes, with ids 1, 2 and 3 read from HeroDataProxy, side by side so the player can
 * pick one. Start caches the Text references, fills each panel, shows or hides Panel/Button by
 * player level and mirrors the text alignment for Arabic. clickHeroRender sets touchPos, whose
 * setter fills the detail alert from the cached fields, so Start must run before any click. okBtn
 * listens for CREAT_HERO_SUCCESS and sends a buy request for the chosen hero. The view destroys
 * itself when that event arrives, and OnDestroy removes the listener.
 */
using UnityEngine;
using UnityEngine.UI;


public class ChooseHeroView : MonoBehaviour {

    /// <summary>
    /// Loads the prefab from Resources, instantiates it and returns the component. Its cached
    /// fields stay null until Unity runs Start.
    /// </summary>
    public static ChooseHeroView create() {
        GameObject go = Resources.Load<GameObject> ("ui/heroAndEquipment/ChooseHeroView");
        GameObject ins = Instantiate (go) as GameObject;
        return ins.GetComponent<ChooseHeroView> ();
    }

    /// <summary>
    /// Parts of the detail alert, cached in Start and written by refreshView.
    /// </summary>
    private GameObject alertGO;
    private Image headImg;
    private Text nameTxt;
    private Text detailTxt_1;

    /// <summary>
    /// In hero_N, N matches Panel/Panel_N in the hierarchy and the hero id N filled into it in
    /// Start. Fields 1 to 5 hold militaryRank, nickName, age, hight and weight in that order.
    /// </summary>
    private Text hero_1_nametxt;
    private Text hero_1_txt_1;
    private Text hero_1_txt_2;
    private Text hero_1_txt_3;
    private Text hero_1_txt_4;
    private Text hero_1_txt_5;
    private Text hero_1_skilltxt;
    private Text hero_2_nametxt;
    private Text hero_2_txt_1;
    private Text hero_2_txt_2;
    private Text hero_2_txt_3;
    private Text hero_2_txt_4;
    private Text hero_2_txt_5;
    private Text hero_2_skilltxt;
    private Text hero_3_nametxt;
    private Text hero_3_txt_1;
    private Text hero_3_txt_2;
    private Text hero_3_txt_3;
    private Text hero_3_txt_4;
    private Text hero_3_txt_5;
    private Text hero_3_skilltxt;

    /// <summary>
    /// Localized text read once in Start and shown by skillBtn.
    /// </summary>
    private string chooseHeroSkillDetail_txt;
    /// <summary>
    /// Sprite put back into headImg by closeAlertBtn, which replaces the head of the hero shown
    /// before.
    /// </summary>
    public Sprite kongSprite;
    void Start () {
        alertGO = transform.Find ("alert").gameObject;
        headImg = transform.Find ("alert/Panel/headImg").GetComponent<Image> ();
        nameTxt = transform.Find ("alert/Panel/namePanel/Text").GetComponent<Text> ();
        detailTxt_1 = transform.Find ("alert/Panel/detailTxt_1").GetComponent<Text> ();

        hero_1_nametxt = transform.Find ("Panel/Panel_1/namePanel/Text").GetComponent<Text> ();
        hero_1_txt_1 = transform.Find ("Panel/Panel_1/Panel_1/Panel_1/Text_2").GetComponent<Text> ();
        hero_1_txt_2 = transform.Find ("Panel/Panel_1/Panel_1/Panel_2/Text_2").GetComponent<Text> ();
        hero_1_txt_3 = transform.Find ("Panel/Panel_1/Panel_1/Panel_3/Text_2").GetComponent<Text> ();
        hero_1_txt_4 = transform.Find ("Panel/Panel_1/Panel_1/Panel_4/Text_2").GetComponent<Text> ();
        hero_1_txt_5 = transform.Find ("Panel/Panel_1/Panel_1/Panel_5/Text_2").GetComponent<Text> ();
        hero_1_skilltxt = transform.Find ("Panel/Panel_1/Panel_2/Text").GetComponent<Text> ();

        hero_2_nametxt = transform.Find ("Panel/Panel_2/namePanel/Text").GetComponent<Text> ();
        hero_2_txt_1 = transform.Find ("Panel/Panel_2/Panel_1/Panel_1/Text_2").GetComponent<Text> ();
        hero_2_txt_2 = transform.Find ("Panel/Panel_2/Panel_1/Panel_2/Text_2").GetComponent<Text> ();
        hero_2_txt_3 = transform.Find ("Panel/Panel_2/Panel_1/Panel_3/Text_2").GetComponent<Text> ();
        hero_2_txt_4 = transform.Find ("Panel/Panel_2/Panel_1/Panel_4/Text_2").GetComponent<Text> ();
        hero_2_txt_5 = transform.Find ("Panel/Panel_2/Panel_1/Panel_5/Text_2").GetComponent<Text> ();
        hero_2_skilltxt = transform.Find ("Panel/Panel_2/Panel_2/Text").GetComponent<Text> ();

        hero_3_nametxt = transform.Find ("Panel/Panel_3/namePanel/Text").GetComponent<Text> ();
        hero_3_txt_1 = transform.Find ("Panel/Panel_3/Panel_1/Panel_1/Text_2").GetComponent<Text> ();
        hero_3_txt_2 = transform.Find ("Panel/Panel_3/Panel_1/Panel_2/Text_2").GetComponent<Text> ();
        hero_3_txt_3 = transform.Find ("Panel/Panel_3/Panel_1/Panel_3/Text_2").GetComponent<Text> ();
        hero_3_txt_4 = transform.Find ("Panel/Panel_3/Panel_1/Panel_4/Text_2").GetComponent<Text> ();
        hero_3_txt_5 = transform.Find ("Panel/Panel_3/Panel_1/Panel_5/Text_2").GetComponent<Text> ();
        hero_3_skilltxt = transform.Find ("Panel/Panel_3/Panel_2/Text").GetComponent<Text> ();

        // Each result is dereferenced at once, so ids 1, 2 and 3 must all exist in HeroDataProxy
        // when Start runs.
        HeroVO vo1 = HeroDataProxy.instance.getHeroVOByid(1);
        HeroVO vo2 = HeroDataProxy.instance.getHeroVOByid(2);
        HeroVO vo3 = HeroDataProxy.instance.getHeroVOByid(3);

        hero_1_nametxt.text = vo1.name;
        hero_1_txt_1.text = vo1.militaryRank;
        hero_1_txt_2.text = vo1.nickName;
        hero_1_txt_3.text = vo1.age;
        hero_1_txt_4.text = vo1.hight;
        hero_1_txt_5.text = vo1.weight;
        hero_1_skilltxt.text = vo1.skillNameAndValue;

        hero_2_nametxt.text = vo2.name;
        hero_2_txt_1.text = vo2.militaryRank;
        hero_2_txt_2.text = vo2.nickName;
        hero_2_txt_3.text = vo2.age;
        hero_2_txt_4.text = vo2.hight;
        hero_2_txt_5.text = vo2.weight;
        hero_2_skilltxt.text = vo2.skillNameAndValue;

        hero_3_nametxt.text = vo3.name;
        hero_3_txt_1.text = vo3.militaryRank;
        hero_3_txt_2.text = vo3.nickName;
        hero_3_txt_3.text = vo3.age;
        hero_3_txt_4.text = vo3.hight;
        hero_3_txt_5.text = vo3.weight;
        hero_3_skilltxt.text = vo3.skillNameAndValue;

        chooseHeroSkillDetail_txt = LM.getText ("com@chooseHeroSkillDetail");

        // The button shows only when base_info exists and its level is at least 10. Level 9 or a
        // null base_info hides it.
        if (LoginService.Instance.loginInfo.home_user_data.base_info != null && LoginService.Instance.loginInfo.home_user_data.base_info.level >= 10) {
            transform.Find("Panel/Button").gameObject.SetActive(true);
        } else {
            transform.Find("Panel/Button").gameObject.SetActive(false);
        }
        // For Arabic, every row's label (Text_1) is aligned left and its value (Text_2) right.
        // That covers 5 rows in each of the 3 panels, 30 Text components in all.
        if (LM.isArab) {
            transform.Find ("Panel/Panel_1/Panel_1/Panel_1/Text_1").GetComponent<Text> ().alignment = TextAnchor.MiddleLeft;
            transform.Find ("Panel/Panel_1/Panel_1/Panel_1/Text_2").GetComponent<Text> ().alignment = TextAnchor.MiddleRight;
            transform.Find ("Panel/Panel_1/Panel_1/Panel_2/Text_1").GetComponent<Text> ().alignment = TextAnchor.MiddleLeft;
            transform.Find ("Panel/Panel_1/Panel_1/Panel_2/Text_2").GetComponent<Text> ().alignment = TextAnchor.MiddleRight;
            transform.Find ("Panel/Panel_1/Panel_1/Panel_3/Text_1").GetComponent<Text> ().alignment = TextAnchor.MiddleLeft;
            transform.Find ("Panel/Panel_1/Panel_1/Panel_3/Text_2").GetComponent<Text> ().alignment = TextAnchor.MiddleRight;
            transform.Find ("Panel/Panel_1/Panel_1/Panel_4/Text_1").GetComponent<Text> ().alignment = TextAnchor.MiddleLeft;
            transform.Find ("Panel/Panel_1/Panel_1/Panel_4/Text_2").GetComponent<Text> ().alignment = TextAnchor.MiddleRight;
            transform.Find ("Panel/Panel_1/Panel_1/Panel_5/Text_1").GetComponent<Text> ().alignment = TextAnchor.MiddleLeft;
            transform.Find ("Panel/Panel_1/Panel_1/Panel_5/Text_2").GetComponent<Text> ().alignment = TextAnchor.MiddleRight;

            transform.Find ("Panel/Panel_2/Panel_1/Panel_1/Text_1").GetComponent<Text> ().alignment = TextAnchor.MiddleLeft;
            transform.Find ("Panel/Panel_2/Panel_1/Panel_1/Text_2").GetComponent<Text> ().alignment = TextAnchor.MiddleRight;
            transform.Find ("Panel/Panel_2/Panel_1/Panel_2/Text_1").GetComponent<Text> ().alignment = TextAnchor.MiddleLeft;
            transform.Find ("Panel/Panel_2/Panel_1/Panel_2/Text_2").GetComponent<Text> ().alignment = TextAnchor.MiddleRight;
            transform.Find ("Panel/Panel_2/Panel_1/Panel_3/Text_1").GetComponent<Text> ().alignment = TextAnchor.MiddleLeft;
            transform.Find ("Panel/Panel_2/Panel_1/Panel_3/Text_2").GetComponent<Text> ().alignment = TextAnchor.MiddleRight;
            transform.Find ("Panel/Panel_2/Panel_1/Panel_4/Text_1").GetComponent<Text> ().alignment = TextAnchor.MiddleLeft;
            transform.Find ("Panel/Panel_2/Panel_1/Panel_4/Text_2").GetComponent<Text> ().alignment = TextAnchor.MiddleRight;
            transform.Find ("Panel/Panel_2/Panel_1/Panel_5/Text_1").GetComponent<Text> ().alignment = TextAnchor.MiddleLeft;
            transform.Find ("Panel/Panel_2/Panel_1/Panel_5/Text_2").GetComponent<Text> ().alignment = TextAnchor.MiddleRight;

            transform.Find ("Panel/Panel_3/Panel_1/Panel_1/Text_1").GetComponent<Text> ().alignment = TextAnchor.MiddleLeft;
            transform.Find ("Panel/Panel_3/Panel_1/Panel_1/Text_2").GetComponent<Text> ().alignment = TextAnchor.MiddleRight;
            transform.Find ("Panel/Panel_3/Panel_1/Panel_2/Text_1").GetComponent<Text> ().alignment = TextAnchor.MiddleLeft;
            transform.Find ("Panel/Panel_3/Panel_1/Panel_2/Text_2").GetComponent<Text> ().alignment = TextAnchor.MiddleRight;
            transform.Find ("Panel/Panel_3/Panel_1/Panel_3/Text_1").GetComponent<Text> ().alignment = TextAnchor.MiddleLeft;
            transform.Find ("Panel/Panel_3/Panel_1/Panel_3/Text_2").GetComponent<Text> ().alignment = TextAnchor.MiddleRight;
            transform.Find ("Panel/Panel_3/Panel_1/Panel_4/Text_1").GetComponent<Text> ().alignment = TextAnchor.MiddleLeft;
            transform.Find ("Panel/Panel_3/Panel_1/Panel_4/Text_2").GetComponent<Text> ().alignment = TextAnchor.MiddleRight;
            transform.Find ("Panel/Panel_3/Panel_1/Panel_5/Text_1").GetComponent<Text> ().alignment = TextAnchor.MiddleLeft;
            transform.Find ("Panel/Panel_3/Panel_1/Panel_5/Text_2").GetComponent<Text> ().alignment = TextAnchor.MiddleRight;
        }
    }

    /// <summary>
    /// Stays 0 until a hero is clicked, and refreshView treats 0 as no choice.
    /// </summary>
    private int _touchPos;
    /// <summary>
    /// 1,2,3
    /// </summary>
    /// <value>The touch position.</value>
    public int touchPos {
        get {
            return _touchPos;
            
        } set {
            // Every assignment refreshes the alert, even when the value does not change.
            _touchPos = value;
            refreshView ();
        }
    }

    private void refreshView () {
        // A value of 0 or below leaves the alert as it is. For touchPos 2 the head sprite is
        // loaded from "icon/hero/head/2" as a png, and the description goes through LM.Replace
        // before display.
        if (touchPos > 0) {
            HeroVO vo = HeroDataProxy.instance.getHeroVOByid (touchPos);
            headImg.sprite = TResources.loadSprite ("icon/hero/head/" + touchPos, "png");
            nameTxt.text = vo.name;
            detailTxt_1.text = LM.Replace (vo.desc);
        }
    }

    /// <summary>
    /// Opens an alert with the skill detail text cached in Start.
    /// </summary>
    public void skillBtn (int btnID) {
        Alert.Show (null, chooseHeroSkillDetail_txt, null, string.Empty);
    }
    /// <summary>
    /// serverTime of the last okBtn press that went through. 0 means none yet.
    /// </summary>
    private int preTime;
    public void okBtn () {
        // Presses less than 2 serverTime units after the last accepted one are ignored. With
        // preTime 100, a press at 101 returns here and a press at 102 proceeds.
        if(preTime!=0&&(LoginService.Instance.serverTime-preTime)<2)
        {
            return;
        }
        preTime=LoginService.Instance.serverTime;
        // Uses touchPos from the last clickHeroRender and sends the hero's name along with the
        // request.
        HeroVO vo = HeroDataProxy.instance.getHeroVOByid (touchPos);

        // The listener is added before the request goes out, so the success event always finds it.
        TInstanceWithEventDispatcher<HeroService>.GetInstance.AddEventListener("CREAT_HERO_SUCCESS", creatHeroSuccess);
        uint requestICode = TInstanceWithEventDispatcher<HeroService>.GetInstance.reqBuyHero (touchPos, vo.name);
        // Hands the request code and the alert's confirm button to ButtonLoading.show.
        ButtonLoading.show (requestICode, transform.Find ("alert/Panel/BtnPanel/Button_1").GetComponent<Button> (), null);
    }
    private void creatHeroSuccess(TEvent e){
        Destroy (transform.gameObject);
    }
    /// <summary>
    /// Setting touchPos fills the alert before it becomes visible.
    /// </summary>
    public void clickHeroRender (int i) {
        touchPos = i;
        alertGO.SetActive (true);
    }

    /// <summary>
    /// Hides the alert and blanks its name and description. The head goes back to kongSprite, so
    /// the next hero opened does not show the previous one's content.
    /// </summary>
    public void closeAlertBtn () {
        alertGO.SetActive (false);
        transform.Find ("alert/Panel/detailTxt_1").GetComponent<Text> ().text = string.Empty;
        transform.Find ("alert/Panel/namePanel/Text").GetComponent<Text> ().text = string.Empty;
        transform.Find ("alert/Panel/headImg").GetComponent<Image> ().sprite = kongSprite;
    }

    public void closeBtn () {
        Destroy (gameObject);
    }

    /// <summary>
    /// Without this removal, the HeroService singleton would keep a handler that points at the
    /// destroyed view.
    /// </summary>
    void OnDestroy(){
        TInstanceWithEventDispatcher<HeroService>.GetInstance.RemoveEventListener("CREAT_HERO_SUCCESS",creatHeroSuccess);
    }


}
