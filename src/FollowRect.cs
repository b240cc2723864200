/*
 * Draws four dark strips around the world-space bounds of target, fading their alpha toward 0.6.
 * Each frame it measures the target from its child sprites, its RectTransform corners or its
 * meshes, adds rectOffset, stores the result for getLastRect, which ClickMask.getRect reads, and
 * lays out the strips. Changing target resets alpha to 0, so the mask fades in again.
 */
using UnityEngine;

public class FollowRect : MonoBehaviour {

    public Rect rectOffset = new Rect ();
    public GameObject target;
    public Camera cam;
    Rect _rect = new Rect();

    GameObject topMc;
    GameObject downMc;
    GameObject leftMc;
    GameObject rightMc;
    float _alpha;
    GameObject _lastTarget;

	void Start () {
        topMc = transform.Find("mask_top").gameObject;
        downMc = transform.Find("mask_down").gameObject;
        leftMc = transform.Find("mask_left").gameObject;
        rightMc = transform.Find("mask_right").gameObject;
        if (cam == null) {
            cam = UICamera.Instance.camera;
        }
    }

    void Update()
    {

        // Without a camera or target, the strips are made transparent, but layout still runs;
        // getRect then returns an empty rect.
        if (cam == null || target == null) {
            topMc.GetComponent<SpriteRenderer>().color = new Color (0, 0, 0, 0);
            downMc.GetComponent<SpriteRenderer>().color = new Color (0, 0, 0, 0);
            leftMc.GetComponent<SpriteRenderer>().color = new Color (0, 0, 0, 0);
            rightMc.GetComponent<SpriteRenderer>().color = new Color (0, 0, 0, 0);
            _alpha = 0;
        }
        if (_lastTarget != target) {
            _lastTarget = target;
            _alpha = 0;
        }

        // Top and bottom strips span the rect's width and are 20 units thick; the side strips are
        // 20 wide and 40 tall, starting 20 below the rect's bottom.
        float maskSize = 20;
        Rect r = getRect();
        r.x = r.x + rectOffset.x;
        r.y = r.y + rectOffset.y;
        r.width += rectOffset.width;
        r.height += rectOffset.height;
        _rect = r;
        float zPos = 10;

        topMc.transform.localScale = new Vector3( r.width , maskSize , 1);
        topMc.transform.position = new Vector3( r.x , r.y + r.height , zPos);

        downMc.transform.localScale = new Vector3( r.width , maskSize , 1);
        // The bottom strip sits directly below the rect, offset by its own height.
        downMc.transform.position = new Vector3( r.x , r.y - downMc.transform.localScale.y, zPos);

        leftMc.transform.localScale = new Vector3( maskSize , maskSize * 2 , 1);
        leftMc.transform.position = new Vector3( r.x - leftMc.transform.localScale.x, r.y - maskSize , zPos);

        rightMc.transform.localScale = new Vector3( maskSize , maskSize * 2 , 1);
        rightMc.transform.position = new Vector3( r.x + r.width , r.y - maskSize , zPos);

        //alpha
		if (_alpha > 0.6f) {
			_alpha = 0.6f;
		}
        topMc.GetComponent<SpriteRenderer>().color = new Color (0,0,0,_alpha);
        downMc.GetComponent<SpriteRenderer>().color = new Color (0,0,0,_alpha);
        leftMc.GetComponent<SpriteRenderer>().color = new Color (0,0,0,_alpha);
        rightMc.GetComponent<SpriteRenderer>().color = new Color (0,0,0,_alpha);
		_alpha = Mathf.Lerp (_alpha, 0.6f, Time.deltaTime*3);
    }

    public void refreshNow()
    {
        // Calling Update directly updates the rect and the strips in the same frame.
        Update ();
    }

    public Rect getLastRect()
    {
        return _rect;
    }

    Rect getRect()
    {
        // A missing or inactive target yields an empty rect at the origin.
        if (target == null || target.activeSelf == false)
            return new Rect ();
        SpriteRenderer[] renderList = target.GetComponentsInChildren<SpriteRenderer> ();
        // Child sprites take precedence, and all their bounds are merged into one box.
        if (renderList.Length > 0)
        {
            Bounds tmp = renderList[0].bounds;
            for (int i = 1,max = renderList.Length; i < max; i++ )
            {
                Bounds bounds = renderList[i].bounds;
                tmp.Encapsulate(bounds);
            }
			return new Rect (tmp.min.x, tmp.min.y, tmp.max.x - tmp.min.x, tmp.max.y - tmp.min.y);
        } 
        RectTransform rect = target.GetComponent<RectTransform> ();
        if (rect != null)
        {
            Vector3[] corners = new Vector3[4];
            rect.GetWorldCorners(corners);
            // GetWorldCorners returns bottom-left, top-left, top-right and bottom-right in that
            // order, so corners 0 and 3 give the width and corners 0 and 1 give the height.
            return new Rect(corners[0].x , corners[0].y , corners[3].x -corners[0].x , corners[1].y - corners[0].y);
        }

        MeshRenderer _meshRender = target.GetComponent<MeshRenderer> ();
        if (_meshRender != null)
        {
            Bounds tmp = _meshRender.bounds;
            // GetComponentsInChildren includes the root renderer, so its bounds are merged again,
            // which leaves the box unchanged.
            MeshRenderer[] ms = target.GetComponentsInChildren<MeshRenderer>();
            foreach (MeshRenderer m in ms)
            {
                tmp.Encapsulate(m.bounds);
            }
			return new Rect (tmp.min.x, tmp.min.y, tmp.max.x - tmp.min.x, tmp.max.y - tmp.min.y);
        }

        // A target with none of these components gets a fixed 100 by 100 rect at the origin.
        return new Rect (0, 0, 100, 100);
    }
}
