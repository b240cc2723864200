/*
 * Greys out the parent button while it is not interactable: it turns on its own image as a mask
 * and tints the button's texts grey, then restores their saved colours when the button becomes
 * interactable again. Update polls the flag every frame, in edit mode too, and reacts only to
 * changes.
 */
using UnityEngine;
using UnityEngine.UI;
[ExecuteInEditMode]
public class ButtonDisableMask : MonoBehaviour {
	private Button _btn;
	private bool _isInteractble;
	private Color[] colors;
	void Start(){
		_btn = transform.parent.GetComponent<Button>();
		if(_btn == null){
			Destroy(gameObject);
			return;
		}
		_isInteractble = _btn.interactable;
		onStatusChange();
	}
	
	void Update(){
		if(_isInteractble != _btn.interactable){
			onStatusChange();
			_isInteractble = _btn.interactable;
		}
	}
	
	private void onStatusChange(){
		if(_btn.interactable ==false){
			GetComponent<Image>().enabled = true;
			Text[] txt=transform.parent.GetComponentsInChildren<Text>();
			colors = new Color[txt.Length];
			for(int i=0;i<txt.Length;i++){
				colors[i]= txt[i].color;
				txt[i].color= Color.gray;
			}
		}else{
			GetComponent<Image>().enabled = false;
			Text[] txt=transform.parent.GetComponentsInChildren<Text>();
			for(int i=0;i<txt.Length;i++){
				// Saved colours are matched to texts by child index; without an earlier disabled
				// pass, there are none to restore.
				if(colors!=null && i<=colors.Length-1){
					txt[i].color=colors[i];
				}
			}
		}
	}
}
