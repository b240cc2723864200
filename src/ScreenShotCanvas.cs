/*
 * Flashes a full-screen capture from the UI camera. showScreenshot draws it as a sprite on the
 * "screen" child, and hide clears the sprite and destroys the texture 0.085 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScreenShotCanvas : MonoBehaviour {

	private Image _img;
	private Texture2D _tex;

	void Awake(){
		_img=transform.Find("screen").GetComponent<Image>();
	}

	public static void shot(){
	}

	public void showScreenshot(){
		// Cancelling first means a repeated call restarts the timer instead of letting an earlier
		// hide cut the new image short.
		CancelInvoke ("hide");
		if(_img!=null&&UICamera.hasInstnace()){
			_tex=ScreenShot.CaptureCamera(UICamera.Instance.camera,new Rect(0,0,Screen.width,Screen.height));
			_img.sprite = Sprite.Create (_tex,new Rect(0,0,_tex.width,_tex.height),new Vector2 ());

			_img.gameObject.SetActive(true);
			Invoke("hide",0.085f);
		}
	}

	private void hide(){
		_img.sprite=null;
		if(_tex!=null){
			GameObject.Destroy(_tex);
			_tex=null;
		}
		_img.gameObject.SetActive(false);
	}

	void OnDestroy(){
	}
}
