/*
 * Shows a placeholder building on a BuildingArea that shows the building's name and an unlock
 * marker. Building and tech events only mark the view dirty, and LateUpdate rebuilds it at most
 * once per frame. The placeholder hides itself when a real base building occupies its area. Below
 * the unlock level it hides the real building and shows itself instead. Clicking opens a
 * BuildingDetailView after a short flash effect.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class FakeBuilding : MonoBehaviour
{
    /// <summary>
    /// This is a dirty flag: the event handlers and Start set it, and LateUpdate clears it by
    /// calling refreshView.
    /// </summary>
    private bool _invalidate = false;

    public int buildingID;

    private Text _nameTxt;
    public BuildAdvancedVO data;
    private Image _unlock;
    public int unlockLevel = 0;

    public BuildingArea buildingArea;

    void Start ()
    {
        this.buildingArea = this.transform.parent.GetComponent<BuildingArea>();
        // Without a parent BuildingArea, nothing else is set up and no listeners are added.
        if (this.buildingArea == null)
        {
            return;
        }
        this.buildingArea.haveFakeBuilding = true;
        _nameTxt = transform.Find ("Canvas").GetComponent<GlobalCanvasDelegate> ().view.transform.Find ("namePanel/nameTxt").GetComponent<Text> ();
        _unlock = transform.Find ("Canvas").GetComponent<GlobalCanvasDelegate> ().view.transform.Find ("unlock").GetComponent<Image> ();

		this.data = BuildConfProxy.instance.getBuildAdvancedVOByID (this.buildingID);
		_nameTxt.text = this.data.shortName;

		// The placeholder's own sprite is removed, leaving the child renderers under "building" on
		// screen.
		Destroy (this.GetComponent<SpriteRenderer> ());
        BuildingService.instance.addEventListener("ON_BUILD_UPDATE", onBuildUpdate);
        AcademyService.instance.addEventListener("ON_TEC_CHANGE", onTecChange);
        _invalidate = true;
    }
	private void onTecChange(TEvent e)
	{
        _invalidate = true;
	}
	private void onBuildUpdate(TEvent e)
	{
		_invalidate = true;
	}
	private void refreshView()
	{
        // The flag is cleared first, so a missing login leaves the view stale until the next
        // event.
        _invalidate = false;
        if (LoginService.Instance.loginInfo == null)
        {
            return;
        }
        bool pre = this.data.fillPreBuild && this.data.fillPreTec;
		// The unlock image shows only when both the building and tech prerequisites are met.
		_unlock.gameObject.SetActive (pre);

        List<data.BuildingBaseInfo> bases = BuildingService.instance.getBaseBuildings();
        bool have = false;
        for(int i = 0, count = bases.Count; i < count; i++)
        {
            data.BuildingBaseInfo b = bases[i];
            if(b.pos == this.buildingArea.placeID)
            {
                have = true;
                break;
            }
        }

        // Being below unlockLevel overrides the occupancy check, so the placeholder shows and the
        // real building is hidden.
        if (LoginService.Instance.loginInfo.home_user_data.base_info.level < this.unlockLevel)
        {
            have = false;
            if(this.buildingArea.building != null)
            {
                this.buildingArea.building.gameObject.SetActive(false);
            }
        }
        else
        {
            if (this.buildingArea.building != null && this.buildingArea.building.gameObject.activeSelf == false)
            {
                this.buildingArea.building.gameObject.SetActive(true);
            }
        }

        // Toggling active here fires OnEnable or OnDisable, which keeps
        // buildingArea.haveFakeBuilding in step.
        if(have == true)
        {
            if(this.gameObject.activeSelf)
            {
                this.gameObject.SetActive(false);
            }
        }
        else if(this.gameObject.activeSelf == false)
        {
            this.gameObject.SetActive(true);
        }

        refreshShowName();
	}
    void LateUpdate ()
    {
        if (_invalidate)
        {
            refreshView ();
        }
    }

    public void onClick()
    {
        // Clicks are ignored when the building already exists and no unlock level is set.
        if(BuildingService.instance.getBuildingBaseInfoByID(this.data.id) != null && unlockLevel <= 0)
        {
            return;
        }

        // The 0.3 s delay matches the click block and flash in showClickEffect.
        DelayCall.call((object pa)=>{
            createBuildingView();
        },0.3f);
        showClickEffect();
    }

    public BuildingDetailView createBuildingView()
    {
        // The session fields are set before the view is created, so the new BuildingDetailView can
        // read the selected area and VO.
        BuildingSession.instance.selectedBuildingArea = buildingArea;
        BuildingSession.instance.selectedBuildingVO = new BuildingVO(null, data);
		BuildingDetailView result = BuildingDetailView.create();
        result.data = BuildingSession.instance.selectedBuildingVO;
		return result;
	}

    private void showClickEffect()
    {
        BlockCanvas.instance.show(0.3f);
        SpriteRenderer[] rens = transform.Find("building").GetComponentsInChildren<SpriteRenderer>();
        for (int i = 0; i < rens.Length; i++)
        {
            // Renderers that carry a TutoIndicator are skipped, so the tutorial marker keeps its
            // colour.
            if (rens[i].GetComponent<TutoIndicator>() == null)
            {
                FlashEffect fe = rens[i].gameObject.AddComponent<FlashEffect>();
                fe.spdRatio = 3f;
                fe.destColor = Color.gray;
                // The flash component is removed after 0.3 s. resetColor runs just after that and
                // restores white, undoing any tint left behind.
                Destroy(fe, 0.3f);
                Invoke("resetColor", 0.31f);
            }
        }
    }
    void resetColor()
    {
        SpriteRenderer[] rens = transform.Find ("building").GetComponentsInChildren<SpriteRenderer> ();
        for (int i = 0; i < rens.Length; i++) 
        {
            if (rens [i].GetComponent<TutoIndicator> () == null) 
            {
                rens [i].color = Color.white;
            }
        }				
    }

    void OnDisable ()
    {
        if(buildingArea != null)
        {
            this.buildingArea.haveFakeBuilding = false;
        }
    }
    void OnEnable ()
    {
        if(buildingArea != null)
        {
            this.buildingArea.haveFakeBuilding = true;
        }
    }
    void OnDestroy ()
    {
        // The listeners are removed only if the services still exist.
        if(BuildingService.hasInstance())
        {
            BuildingService.instance.removeEventListener("ON_BUILD_UPDATE", onBuildUpdate);
        }
        if(AcademyService.hasInsatnce())
        {
            AcademyService.instance.removeEventListener("ON_TEC_CHANGE", onTecChange);
        }
    }
        
    public void refreshShowName()
    {
        // A missing key counts as shown, so only a stored 0 hides the name panel.
        int show = PlayerPrefs.HasKey("showBuildingName") && PlayerPrefs.GetInt("showBuildingName") == 0 ? 0 : 1;
        this._nameTxt.transform.parent.gameObject.SetActive(show == 1)

            ;
    }
}
