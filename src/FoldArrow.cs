/*
 * Each frame, tweens this arrow to 0° once the target CanvasGroup's alpha is exactly 0, or to -90°
 * once it is exactly 1. Alphas partway through a fade leave it unchanged.
 */
using UnityEngine;
using DG.Tweening;

public class FoldArrow : MonoBehaviour {
	private bool _isFold = false;
	public CanvasGroup target;


	void Start () {
		if (target != null) {
			_isFold = target.alpha == 0f;
		}
	}

	void Update () {
		if (target == null) {
			return;
		}
		if (target.alpha == 0f && !_isFold) {
			transform.DORotate (new Vector3 (0f, 0f, 0f), 0.2f);
			_isFold = true;
		} else if (target.alpha == 1f && _isFold) {
			transform.DORotate (new Vector3 (0f, 0f, -90f), 0.2f);
			_isFold = false;
		}
	}
}
