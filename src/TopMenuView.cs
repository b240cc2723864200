/*
 * Drives the top status bar. Start caches the Text and Image children and, if login data exists,
 * does four things: fills the VIP level, starts a once-per-second refresh of resources, cash and
 * power, slides the panel in, and subscribes to VIP and hero update events. Button handlers open
 * views or run commands, each only after the tutorial is complete, and OnDestroy removes the
 * listeners.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using data;


public class TopMenuView : MonoBehaviour {

	Image _HeroIcon;
	List<Text> _SourceTextList = null;
	Text _cashText;
	Text _lvTxt;
	Text _powerTxt;
	Text _viplvTxt;
	Color _orgSouceColor;

	/// <summary>
	/// Static, so the slide-in plays once for the whole app run, not once per instance of the bar.
	/// </summary>
	static bool shown = false;

	Tweener tween = null;

	void Start(){

		_SourceTextList = new List<Text> ();
		_HeroIcon = transform.Find ("Panel/head/headIcon").GetComponent<Image> ();


		_cashText = transform.Find ("Panel/chargeBtn/Text").GetComponent<Text> ();
		_lvTxt =  transform.Find ("Panel/head/lvTxt").GetComponent<Text> ();
		_powerTxt = transform.Find ("Panel/powerImg/powerTxt").GetComponent<Text> ();
		_viplvTxt = transform.Find ( "Panel/vipTxt" ).GetComponent<Text> ();


		// Without login data Start stops here and _SourceTextList stays empty, so OnEnable will
		// not start the tick either.
		if( LoginService.Instance.loginInfo == null ) return;

		if (LoginService.Instance.loginInfo.home_user_data.vip_info != null) {
			_viplvTxt.text = LoginService.Instance.loginInfo.home_user_data.vip_info.vip_level.ToString ();
		}

		// Texts for resources 1 to 5 sit at indices 0 to 4, and updateSource reads index i as
		// resource i+1.
		for (int i=1; i<=5; i++) {
			_SourceTextList.Add (transform.Find ("Panel/sourcePanel/Button_Resource"+i+"/Text").GetComponent<Text> ());
		}

		// Saved so updateSource can restore the normal color after the upkeep warning ends.
		_orgSouceColor = _SourceTextList [0].color;

		StartCoroutine (tick ());
		tweenShow ();

		TInstanceWithEventDispatcher<VIPService>.GetInstance.AddEventListener ("RSP_VIP_INFO_SUCCESS", onVIPInfoUpdate );
		TInstanceWithEventDispatcher<HeroService>.GetInstance.AddEventListener ("HERO_INFO_UPDATE", onHeroInfoUpdate );
		// Called once directly so the icon and level show before any HERO_INFO_UPDATE arrives.
		onHeroInfoUpdate (null);

		if (!TInstanceWithEventDispatcher<HeroService>.GetInstance.hasHero) {
			ChooseHeroView.create ();
		}
		//VIP level up
		if (LoginService.Instance.loginInfo.home_user_data.vip_info != null && LoginService.Instance.loginInfo.home_user_data.vip_info.login_upgrade_flag == 1 && LoginService.Instance.loginInfo.home_user_data.base_info.level > 1 ) {
			VIPVO vo = VIPProxy.instance.getVIPVOByLevel (LoginService.Instance.loginInfo.home_user_data.vip_info.vip_level);
			if( vo != null ){
				StrongHoldAlertView.create().initView (vo, null);
				// Clearing the flag keeps the alert from showing again when the bar is rebuilt
				// from the same login data.
				LoginService.Instance.loginInfo.home_user_data.vip_info.login_upgrade_flag = 0;
			}
		}
	}

	// Hiding the bar (the hero screen's PreView) ends the tick; it starts again as the bar shows.
	void OnEnable(){
		// OnEnable runs before Start, so the Count check keeps a tick from starting before the
		// texts are cached.
		if (_SourceTextList != null && _SourceTextList.Count > 0) StartCoroutine (tick ());
	}

	void onHeroInfoUpdate (TEvent e)
	{
		if (LoginService.Instance.loginInfo == null) {
			return;
		}
		if (TInstanceWithEventDispatcher<HeroService>.GetInstance.hasHero == false) {
			_lvTxt.text = string.Empty;
			_HeroIcon.enabled = false;
			return;
		}
			_lvTxt.text = LoginService.Instance.loginInfo.home_user_data.hero_info.hero_level.ToString ();
			// The path is built from hero_id; for example, hero_id 3 loads icon/hero/head/3.
			_HeroIcon.sprite = TResources.loadSprite ("icon/hero/head/" + LoginService.Instance.loginInfo.home_user_data.hero_info.hero_id, "png");
			_HeroIcon.enabled = true;
	}

	void onVIPInfoUpdate( TEvent e ){

		if (LoginService.Instance.loginInfo == null) {
			return;
		}

		if (LoginService.Instance.loginInfo.home_user_data.vip_info == null) {
			return;
		}

		_viplvTxt.text = LoginService.Instance.loginInfo.home_user_data.vip_info.vip_level.ToString ();


	}
		
	/// <summary>
	/// Runs while the bar is shown, refreshing resources and the hero tint once per second.
	/// </summary>
	IEnumerator tick(){
		while (true) {

			updateSource ();
			updateHeroIcon ();
			// WaitForSeconds uses scaled time, so a timeScale of 0 pauses the refresh.
			yield return new WaitForSeconds (1f);
		}
	}

	void updateSource(){

		if (LoginService.hasInstance == false) {
			return;
		}

		if (LoginService.Instance.loginInfo == null) {
			return;
		}

		for (int i = 0; i < 5; i++) {
			_SourceTextList [i].text = UserResourceUtil.GetResourceValueForShort (i + 1);
		}

		CityCount d = LoginService.Instance.loginInfo.home_user_data.city_count;
		// Resource 4 (index 3) turns red when its recovery is below upkeep: recover 80 against
		// upkeep 100 shows red, while 100 against 100 keeps the original color.
		if( (ulong)d.source4_recover < d.upkeep ){
			_SourceTextList [3].color = Color.red;
		}else{
			_SourceTextList [3].color = _orgSouceColor;
		}

		// N0 adds group separators and drops decimals; for example, 1234567 shows as 1,234,567 in
		// an English culture.
		_cashText.text = string.Format ("{0:N0}", UserResourceUtil.GetResourceValue (6));
		_powerTxt.text = LoginService.Instance.loginInfo.home_user_data.city_count.city_score.ToString("N0");

	}

	void updateHeroIcon(){

		if (_HeroIcon.sprite == null) {
			return;
		}

		if( TInstanceWithEventDispatcher<HeroService>.GetInstance.isKilledOrSlaved ){
			// Only exact white and gray are swapped, so a tint set anywhere else is left alone.
			if( _HeroIcon.color == Color.white ){
				_HeroIcon.color = Color.gray;
			}
		}else{
			if( _HeroIcon.color == Color.gray ){
				_HeroIcon.color = Color.white;
			}
		}
	}

	void tweenShow(){

		if (shown) {
			return;
		}

		if (tween != null) {
			tween.Kill ();
		}
        
		shown = true;
		RectTransform rt = transform.Find( "Panel" ).GetComponent<RectTransform> ();
		Vector3 v = rt.localPosition;
		// Starts the panel one panel-height above its resting place and tweens it back; for
		// example, resting y 0 with height 120 starts at y 120.
		rt.localPosition = new Vector3( v.x, v.y + rt.sizeDelta.y, v.z );

		tween = rt.DOLocalMove (v, 0.5f);
		tween.SetEase (Ease.InOutBack);
	}

	public void OnHeroBtnClick(){
		// This handler and every handler below it return early until the tutorial is complete.
		if( !TutoConfigProxy.instance.isCompleteTuto ) return;

		if( LoginService.Instance.loginInfo.home_user_data.hero_info.status == 1 ){
			HeroBeArrestedView.create ();
		}else {
			HeroPropertyView.create().initView (LoginService.Instance.userID, gameObject );
		}
	}

	public void OnResourceBtnClick( int nID ){
		if( !TutoConfigProxy.instance.isCompleteTuto ) return;

		QuickBuyData param = new QuickBuyData ();
		param.nResourceID = nID;
		new QuickBuyCommand ().excute (param);
	}

	public void OnPowerBtnClick(){
		if( !TutoConfigProxy.instance.isCompleteTuto ) return;

		PlayerDetailsView.create ().initView (LoginService.Instance.userID, LoginService.Instance.loginInfo.home_user_data.base_info.base_k, null );

	}

	public void OnVIPBtnClick(){
		if( !TutoConfigProxy.instance.isCompleteTuto ) return;

		VIPView.create ().initView(null);
	}

	public void OnPruchaseBtnClick(){
		if( !TutoConfigProxy.instance.isCompleteTuto ) return;

		new HandleOpenShopCommand ().excute ();
	}

	void OnDestroy(){
		if (TInstanceWithEventDispatcher<VIPService>.HasInstance) {
			TInstanceWithEventDispatcher<VIPService>.GetInstance.RemoveEventListener ("RSP_VIP_INFO_SUCCESS", onVIPInfoUpdate);
		}
		if (TInstanceWithEventDispatcher<HeroService>.HasInstance) {
			TInstanceWithEventDispatcher<HeroService>.GetInstance.RemoveEventListener ("HERO_INFO_UPDATE", onHeroInfoUpdate);
		}
	}
}
