/*
 * Each frame places a tutorial arrow and a highlight frame around the rectangle the ClickMask is
 * following, drawn by the tutorial camera. The rectangle's corners go from the target's camera to
 * screen points, then into tutorial-camera world space. The UI camera is used for CanvasRenderer
 * targets and the main camera otherwise. Arrow and frame fade in together and hide whenever there
 * is no follow target.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutoArrowView : MonoBehaviour {

	private GameObject _arrow;
	private Image _arrowImg;
	private GameObject _frame;
	private Image _frameImg;

	private CanvasGroup _frameCG;
	
	void Start () {
		_arrow = transform.Find("arrow").gameObject;
		_arrowImg = transform.Find("arrow/Image").GetComponent<Image>();
		// Starts fully transparent; Update fades the alpha in and the frame's alpha copies it.
		_arrowImg.color = new Color(1, 1, 1, 0);
		_frame = transform.Find("frame").gameObject;
		_frameCG = _frame.GetComponent<CanvasGroup>();
		_frameImg = transform.Find("frame/Image").GetComponent<Image>();
		_frame.SetActive(false);
		_frameCG.alpha = 0;
		GetComponent<Canvas>().worldCamera = TutoCamera.Instance.camera;

	}
	void Update () {
        if (!ClickMask.hasInstance()) {
            return;
        }
        var rect = ClickMask.instance.getRect();
        var target = ClickMask.followTarget;
        if (target == null) {
            _arrow.SetActive(false);
            _frame.SetActive(false);
            return;
        }
        Camera tc = TutoCamera.Instance.camera;
        Camera ctc;
        if (target.GetComponent<CanvasRenderer>() != null) {
			ctc = UICamera.Instance.camera;
		} else {
			ctc = Camera.main;
		}

		// Bottom-left and top-right corners of the followed rect, in the target camera's world
		// units.
		Vector3 p1 = new Vector3(rect.xMin,rect.yMin, 0);
		Vector3 p2 = new Vector3(rect.xMax, rect.yMax, 0);

		Vector3 pos = ctc.WorldToScreenPoint(p1);
		Vector3 lltcp = tc.ScreenToWorldPoint(pos);
		pos = ctc.WorldToScreenPoint(p2);
		Vector3 rltcp = tc.ScreenToWorldPoint(pos);
		// Places the arrow at the top edge's centre, then zeroes its local z so it stays on the
		// canvas plane.
		_arrow.transform.position = rltcp - new Vector3((rltcp.x - lltcp.x) / 2f, 0, 0);
		_arrow.transform.localPosition = new Vector3(_arrow.transform.localPosition.x, _arrow.transform.localPosition.y, 0);
		var arrowPos = _arrow.transform.position;
		// The arrow stays on the top edge when it falls in the lower half of the tutorial camera's
		// view. Otherwise it moves to the bottom edge's centre and is turned the opposite way.
		if (arrowPos.y - tc.transform.position.y < 0) {
			_arrow.transform.rotation = Quaternion.Euler(new Vector3(0, 0, -90));
		} else {
			
			_arrow.transform.position = lltcp + new Vector3((rltcp.x - lltcp.x) / 2f, 0, 0);
			_arrow.transform.localPosition = new Vector3(_arrow.transform.localPosition.x, _arrow.transform.localPosition.y, 0);
			_arrow.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 90));
		}
		// A lerp with t = deltaTime closes that fraction of the remaining gap each frame. At 60
		// fps, alpha goes from 0 to about 0.017 in the first frame.
		_arrowImg.color = Color.Lerp(_arrowImg.color, Color.white, Time.deltaTime);
		_frameCG.alpha = _arrowImg.color.a;

		// The frame extends 0.02 beyond the rect on each side, and its span times 100 becomes the
		// sizeDelta. For example, a 1.2 × 0.8 span gives 124 × 84.
		_frameImg.transform.position = lltcp - new Vector3(0.02f, 0.02f, 0);
		_frameImg.transform.localPosition = new Vector3(_frameImg.transform.localPosition.x,_frameImg.transform.localPosition.y,0);
		_frameImg.GetComponent<RectTransform>().sizeDelta = new Vector2(rltcp.x - lltcp.x  + 0.04f, rltcp.y - lltcp.y + 0.04f) * 100;
		if (!_frame.activeSelf) {
			_frame.SetActive(true);
		}
		if (!_arrow.activeSelf) {
			_arrow.SetActive(true);
		}

	}
}
