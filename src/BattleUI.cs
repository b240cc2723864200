/*
 * Handles the world-map screen's buttons: position search, recentring on the player's home tile,
 * switching to the world scene, map marks and a full-screen toggle that hides the top panel,
 * resource panel, bottom menu and two optional floating widgets, then shows them again.
 */
using UnityEngine;

public class BattleUI : MonoBehaviour
{
	private bool _isFullScreen=false;


	public void onSearch()
	{
		GameObject o=Resources.Load<GameObject>("ui/battle/SearchKingdomByPosPanel");
		Instantiate(o);
	}

	public void onHome()
	{
		SoundManager.playSound(SoundManager.instance.btnClickSound);
		// Centres the map through the component on the object tagged GlobalWorld.
		GameObject.FindGameObjectWithTag("GlobalWorld").GetComponent<CenterATile>().center(LoginService.Instance.userPosition);
	}

	public void onWorldMap()
	{
		DebugUtil.Log("go world map");
		LoadLevelView.show("WorldScene");
		SoundManager.playSound(SoundManager.instance.btnClickSound);

	}

	public void onConnect()
	{
		MapMarkView.create();
	}

	public bool isFullScreen
	{
		get{ return _isFullScreen;}
	}

	/// <summary>
	/// Each call flips the state; the two optional widgets are hidden through forceHide and only
	/// when their instance exists.
	/// </summary>
	public void onFullScreen()
	{
		_isFullScreen=!_isFullScreen;

		if(_isFullScreen)
		{
			transform.Find("PanelTop").gameObject.SetActive(false);
			transform.Find("sourcePanel").gameObject.SetActive(false);
			BottomMenuView.instance.gameObject.SetActive(false);
			if(SCProgressView.instance!=null)
			{
				SCProgressView.instance.forceHide=true;
			}
			
			if(AllianceHelpButton.instance!=null)
			{
				AllianceHelpButton.instance.forceHide=true;
			}
		}else
		{
			transform.Find("PanelTop").gameObject.SetActive(true);
			transform.Find("sourcePanel").gameObject.SetActive(true);
			BottomMenuView.instance.gameObject.SetActive(true);
			if(SCProgressView.instance!=null)
			{
				SCProgressView.instance.forceHide=false;
			}
			
			if(AllianceHelpButton.instance!=null)
			{
				AllianceHelpButton.instance.forceHide=false;
			}
		}
	}


	/// <summary>
	/// Makes sure the bottom menu is visible when this screen starts.
	/// </summary>
	void Start () {
		if(BottomMenuView.instance!=null)
		{
			BottomMenuView.instance.gameObject.SetActive(true);
		}
	}
}
