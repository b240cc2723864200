/*
 * Base behaviour for one tutorial step, which points the player at a target and then shows the
 * step's info panel. Start resets the shared ClickMask FollowRect, loads the step's TutoVO by
 * index and lets a subclass run onStart, then either shows the panel at once or starts looking for
 * a target. Update asks getHighLightObject until it returns an object. A UI target (its root has a
 * Canvas) is framed immediately; a world target first runs zoomCamOut, then a MoveToBuilding pan,
 * then an optional zoomCamIn, each stage handing on to the next. showPanel acts at most once and
 * never after OnDestroy, which tears down the arrow, the panel and any camera coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ATuto : MonoBehaviour {

    public int index = 1;
	private TutoInfoView _tutoInfoView;

    protected TutoVO _vo;

	/// <summary>
	/// Set only by the info view's click callback, and only when needClickInfoView is on; it is
	/// protected so subclasses can poll it.
	/// </summary>
	protected bool _infoViewClicked;

    protected bool _needZoomIn = true;

	protected FollowRect _followRect;

    protected GameObject _hightLightTarget;

	private GameObject _arrow;
	private float _startTime;

    /// <summary>
    /// When true, Update calls getHighLightObject every frame even after a target is found. For a
    /// world target, each of those frames restarts the zoom-out coroutine.
    /// </summary>
    protected bool _awaysFindTarget;

    private Coroutine _cor;

    private bool _destroyed;

    public TutoVO tutoVO {
        get { return _vo; }
    }

	/// <summary>
	/// index must be set before Start runs. A missing config row yields a default TutoVO, so later
	/// reads of _vo never see null.
	/// </summary>
	protected virtual void initData() {
        _vo = TutoConfigProxy.instance.getTutoVOByID(index);
        if (_vo == null) {
            _vo = new TutoVO();
        }
	}

    /// <summary>
    /// Called in Start before initData, so an override cannot rely on _vo being loaded yet.
    /// </summary>
    protected virtual Rect getRectOffset() {
        return new Rect();
    }

    void Awake() {
        _startTime = Time.time;
    }

	public float passedTime {
		get { return Time.time - _startTime; }
	}

	void Start () {

        TInstance<TalkingDataManager>.GetInstance.OnTutoStart(this.index);

		DebugUtil.Log("Start new tuto  " + index + "    " + this);
		// Needs a scene object named ClickMask with a FollowRect. Its target is cleared and
		// refreshed so the previous step's highlight is gone before this step sets up.
		_followRect = GameObject.Find("ClickMask").GetComponent<FollowRect>();
		_followRect.target = null;
		_followRect.rectOffset = this.getRectOffset();
		_followRect.refreshNow();
		this.initData();
        this.onStart();
		if (_vo.needHighLightSomething) {
			var prefab = Resources.Load<GameObject>("ui/tuto/TutoArrowView");
			_arrow = Instantiate(prefab) as GameObject;
			// The arrow survives scene loads and stays hidden until Update finds a target;
			// OnDestroy destroys it.
			DontDestroyOnLoad(_arrow);
			_arrow.gameObject.SetActive(false);
		}


		if (!tutoVO.needHighLightSomething) {
			this.showPanel ();
			return;
		}
        // Calling Update here handles a target that already exists in this frame rather than the
        // next.
        Update();

	}

    protected virtual void onStart() {

    }

    protected virtual void Update() {
        if (!tutoVO.needHighLightSomething) {
            return;
        }
        if (_hightLightTarget == null || _awaysFindTarget) {
            _hightLightTarget = getHighLightObject();
            if (_hightLightTarget != null) {
				if (_arrow != null)
                {
					_arrow.gameObject.SetActive (true);
				}
                // A target whose root has no Canvas is treated as a world object, so the camera
                // must move first. Any earlier coroutine is stopped so only one camera animation
                // runs at a time.
                if (_hightLightTarget.transform.root.GetComponent<Canvas>() == null) {
                    if (_cor != null) {
                        StopCoroutine(_cor);
                    }
                    _cor = StartCoroutine(zoomCamOut());
				} else {
					_followRect.target = _hightLightTarget;
					this.showPanel();
				}
            }
        }
    }

    private void showPanel() {
        // Makes the panel appear at most once, and never after OnDestroy, even when a coroutine or
        // move callback finishes late.
        if(_destroyed ||  _tutoInfoView != null) {
            return;
        }

        if (_vo.needInfoView) {

            var infoPrefab =  Resources.Load<GameObject>("ui/tuto/TutoInfoView");
		    var obj = Instantiate(infoPrefab) as GameObject;
		    _tutoInfoView = obj.GetComponent<TutoInfoView>();
		    _tutoInfoView.tutoVO = _vo;

            if (_vo.needClickInfoView) {
                _tutoInfoView.onClickAct = () => {
                        _infoViewClicked = true;
                    };
            }
        }
    }

    private IEnumerator zoomCamOut() {
        while (true) {
            var cam = Camera.main;
            Vector3 p1 = cam.transform.position;
            Vector3 p2 = _hightLightTarget.transform.position;
            RestrainBoundary r = null;
            var city = GameObject.Find("City");
            if (city != null) {
                r = city.GetComponent<RestrainBoundaryForBuilding>();
            }
            if (r != null) {
                p2 = r.getRestrainedPos(cam, p2);
            }

            // Only x and y matter for the orthographic camera, so depth is dropped before
            // measuring.
            p1.z = p2.z = 0;
            var dis = Vector3.Distance(p1, p2);
            // Within 0.75 units the camera is close enough to pan straight away. Otherwise it
            // zooms out first: the size is lerped toward 6.4 at rate 5 until it passes 6.3. For
            // example, size 4 with deltaTime 0.02 becomes 4 + 2.4 × 0.1 = 4.24.
            if (dis <= 0.75f) {
                Camera.main.GetComponent<MoveToBuilding>().moveToTarget(_hightLightTarget, 10f, onMoveComplete);
                break;
            }
            if (cam.orthographicSize < 6.3f) {
                cam.orthographicSize = Mathf.Lerp(cam.orthographicSize, 6.4f, Time.deltaTime * 5);
            } else {
                Camera.main.GetComponent<MoveToBuilding>().moveToTarget(_hightLightTarget, 10f, onMoveComplete);
                break;
            }
            yield return null;
        }
    }

    /// <summary>
    /// Completion callback of MoveToBuilding. It stops whatever is in _cor before reusing that slot
    /// for the zoom-in.
    /// </summary>
    private void onMoveComplete() {
        if (_cor != null) {
            StopCoroutine(_cor);
        }

        if (tutoVO.needZoomInCam) {
			_cor = StartCoroutine (this.zoomCamIn ());
		} else {
			_followRect.target = _hightLightTarget;
			this.showPanel ();
		}
    }

    private IEnumerator zoomCamIn() {
		// Lets a subclass skip the zoom-in even when the config asks for it.
		if (!_needZoomIn) {
			_followRect.target = _hightLightTarget;
			this.showPanel ();
			yield break;
		}
		while (true) {
			var cam = Camera.main;
            // The size is lerped toward 3.8 and the loop stops once it falls to 3.9 or below. The
            // target lies past the threshold so the loop ends after a finite number of frames.
            if (cam.orthographicSize > 3.9) {
				cam.orthographicSize = Mathf.Lerp(cam.orthographicSize, 3.8f, Time.deltaTime * 5);
			} else {
				_followRect.target = _hightLightTarget;
				this.showPanel ();
				break;
			}
			yield return null;
		}
    }

    protected virtual GameObject getHighLightObject() {
        return null;
    }

    public virtual bool isComplete() {
        return false;
    }

    public virtual void onComplete() {

    }

    /// <summary>
    /// Sets _destroyed so coroutines or callbacks still pending cannot open the panel afterwards.
    /// </summary>
    public virtual void OnDestroy() {
		if (_tutoInfoView != null) {
			_tutoInfoView.startHide ();
		}

		if (_arrow != null) {
			Destroy (_arrow);
		}

        if (_cor != null) {
            StopCoroutine(_cor);
            _cor = null;
        }

        _destroyed = true;

        TInstance<TalkingDataManager>.GetInstance.OnTutoEnd(this.index);

		DebugUtil.Log("Destroy tuto " + index);
    }


	/// <summary>
	/// Searches only the direct children of City and returns the first BuildingArea with a matching
	/// placeID. Returns null when City is absent or nothing matches.
	/// </summary>
	public GameObject getBuildingAreaByPlaceID(int placeID) {
		var cityObj = GameObject.Find("City");
		if (cityObj == null) {
			return null;
		}
		var city = cityObj.transform;
		var count = city.childCount;
		for (var i = 0; i < count; i++) {
			var area = city.GetChild(i).GetComponent<BuildingArea>();
			if (area != null && area.placeID == placeID) {
                return area.gameObject;
			}
		}
		return null;
	}
}
