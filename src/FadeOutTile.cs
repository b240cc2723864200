/*
 * Fades an Image to transparent with DOTween, then deactivates the object.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class FadeOutTile : MonoBehaviour 
{
	void Start () 
	{
		// A 0.15 s delay plus the 0.45 s fade hides the tile 0.6 s after Start.
		startFadeOut (0.15f);
	}

	public void startFadeOut (float delay = 0)
	{
		var tween = this.GetComponent<Image> ().DOFade (0, 0.45f);
		tween.SetDelay (delay);
		tween.OnComplete(OnComplete);
	}

	private void OnComplete ()
	{
		gameObject.SetActive(false);
	}
}
