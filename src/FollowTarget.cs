/*
 * Moves this object, usually the camera, to the target each frame. It keeps its own z and clamps
 * the position to the world boundary. Only one follower is kept: a new one destroys the previous
 * component. Following stops on a mouse press or when the target is gone or inactive.
 */
using UnityEngine;

public class FollowTarget : MonoBehaviour 
{
	public GameObject target;

	private Vector3 _initPos;

	private Camera _cam;
	private RestrainBoundary _restrain;

	private Vector3 _pos;
	private int _fixedTimes = 0;

	private static FollowTarget _instance;

	void Start ()
	{
		if(_instance != null)
		{
			// The old component's OnDestroy runs later, and its _instance == this check stops it
			// from clearing the new one.
			Destroy(_instance);
		}

		_restrain = GameObject.FindGameObjectWithTag("GlobalWorld").GetComponent<RestrainBoundary>();
		_cam = Camera.main.camera;
		_instance = this;
		_initPos = transform.position;

		if(target.GetComponent<BattleObjectArmy> () != null)
		{
			target.GetComponent<BattleObjectArmy> ().followedByCam = true;
		}
	}

	void FixedUpdate ()
	{
		_fixedTimes++;
		// Only the first physics step drives the follow. After that, Update takes over each frame.
		if(_fixedTimes <= 1)
		{
			follow();
		}
	}
	void Update ()
	{
		if(_fixedTimes > 1)
		{
			follow();
		}
	}

	private void follow ()
	{
		// A mouse press ends following, which hands control back to the player.
		if(Input.GetMouseButtonDown(0))
		{
			Destroy(this);
			return;
		}
		if(target == null || target.activeSelf == false)
		{
			Destroy(this);
			return;
		}

		_pos = target.transform.position;
		_pos.z = _initPos.z;
		// The position is clamped by RestrainBoundary for the main camera, so the view stays
		// inside the world.
		_pos = _restrain.getRestrainedPos(_cam, _pos);
		transform.position = _pos;
	}

	void OnDestroy ()
	{
		// The target's followedByCam flag is cleared, in step with Start setting it.
		if(target != null && target.GetComponent<BattleObjectArmy> () != null)
		{
            target.GetComponent<BattleObjectArmy>().followedByCam = false;
		}
		if(_instance == this)
		{
			_instance = null;
		}
		target = null;
		_cam = null;
		_restrain = null;
	}
}
