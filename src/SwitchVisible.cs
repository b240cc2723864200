/*
 * Shows and hides an object through its CanvasGroup rather than SetActive, so it keeps running
 * while invisible.
 */
using UnityEngine;

[RequireComponent(typeof(CanvasGroup))]
public class SwitchVisible : MonoBehaviour {

    /// <summary>
    /// The interactable state restored on show, captured once in Start or at the first hide,
    /// whichever comes first.
    /// </summary>
    private bool _orgInteractable=true;
    private bool _orgCaptured=false;
    void Start()
    {
        if (!_orgCaptured){
            _orgInteractable = GetComponent<CanvasGroup>().interactable;
            _orgCaptured = true;
        }
    }
	public void switchVisble(){
		setVisible(!isVisible);
	}

	public bool isVisible{
		// Any nonzero alpha, including a partial fade, counts as visible.
		get{ return GetComponent<CanvasGroup>().alpha==0?false:true;}
	}

	public void setVisible(bool value){
		if(value){
			// Toggling ignoreLayout makes a parent layout group reclaim or restore the hidden
			// element's space.
			if (GetComponent<UnityEngine.UI.LayoutElement>()!=null){
				GetComponent<UnityEngine.UI.LayoutElement>().ignoreLayout=false;
			}
			GetComponent<CanvasGroup>().interactable=_orgInteractable;//这里不能改为固定成true。因为有时显示用户可能时灰色不能点击的状态
			GetComponent<CanvasGroup>().alpha=1;
			GetComponent<CanvasGroup>().blocksRaycasts=true;
		}else{
			if (GetComponent<UnityEngine.UI.LayoutElement>()!=null){
				GetComponent<UnityEngine.UI.LayoutElement>().ignoreLayout=true;
			}
			// Covers a hide issued before Start has run.
			if (!_orgCaptured){
				_orgInteractable = GetComponent<CanvasGroup>().interactable;
				_orgCaptured = true;
			}
			GetComponent<CanvasGroup>().interactable=false;
			GetComponent<CanvasGroup>().alpha=0;
			GetComponent<CanvasGroup>().blocksRaycasts=false;
		}
	}
}
