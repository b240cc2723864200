/*
 * Keeps a UI Text aligned for Arabic. In Arabic mode it flips left anchors to right once at start;
 * otherwise it checks the current text and switches between right and the original anchor. A
 * repeating timer reruns that check while the component is enabled. When the parent is an
 * InputField, typed Arabic is reshaped through LM.fixArab 0.2 seconds after the last change.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class ArabAllignment:MonoBehaviour{
	private Text _txt;
	private InputField _inputFiled;
	private bool _hasLabel;
	private bool _started;
	/// <summary>
	/// The alignment captured at start, which checkArab restores when the text holds no Arabic
	/// characters.
	/// </summary>
	private TextAnchor _orgAnchor;
	
	private void Start(){
		_txt = GetComponent<Text>();
		if(_txt == null){
			enabled = false;
			return;
		}
		_started = true;
		_hasLabel = GetComponent<Label>() != null;
		_orgAnchor = _txt.alignment;
		if(LM.isArab){
			setAlignToRight(_txt);
		}else{
			checkArab();
		}
		_inputFiled = transform.parent.GetComponent<InputField>();
		if(_inputFiled != null) _inputFiled.onValueChange.AddListener(onEndEidt);
	}
	
	private void onEndEidt(string str){
		if(LM.HasArabicCharacters(str)){
			// Cancelling the pending call first debounces typing, so only the last change within
			// 0.2 seconds runs fixArab.
			CancelInvoke("fixArab");
			Invoke("fixArab",0.2f);
		}
	}
	
	private void fixArab(){
		if(_inputFiled != null){
			// The listener is detached while the reshaped text is written back, so that this
			// assignment does not re-enter onEndEidt through the value-change event.
			_inputFiled.onValueChange.RemoveListener(onEndEidt);
		}
		string str = LM.fixArab(_inputFiled.text);
		_inputFiled.text = str;
		if(_inputFiled != null){
			_inputFiled.onValueChange.AddListener(onEndEidt);
		}
	}
	
	private void OnDisable(){
		CancelInvoke("checkArab");
	}
	
	private void OnEnable(){
		if(!_hasLabel){
			InvokeRepeating("checkArab",0.5f,1f);
		}
	}
	
	public void checkArab(){
		bool isArab = LM.HasArabicCharacters(_txt.text);
		if(isArab){
			setAlignToRight(_txt);
		}else{
			_txt.alignment = _orgAnchor;
		}
	}
	
	/// <summary>
	/// Only the three left anchors move to their right counterparts; centred or already-right
	/// anchors stay as they are, so MiddleCenter stays MiddleCenter.
	/// </summary>
	public static void setAlignToRight(Text txt){
		if(txt == null){
			return;
		}
		if(txt.alignment == TextAnchor.UpperLeft){
			txt.alignment = TextAnchor.UpperRight;
		}else if(txt.alignment == TextAnchor.MiddleLeft){
			txt.alignment = TextAnchor.MiddleRight;
		}else if(txt.alignment == TextAnchor.LowerLeft){
			txt.alignment = TextAnchor.LowerRight;
		}
	}
	
	public static void setAlignToLeft(Text txt){
		if(txt == null){
			return;
		}
		if(txt.alignment == TextAnchor.UpperRight){
			txt.alignment = TextAnchor.UpperLeft;
		}else if(txt.alignment == TextAnchor.MiddleRight){
			txt.alignment = TextAnchor.MiddleLeft;
		}else if(txt.alignment == TextAnchor.LowerRight){
			txt.alignment = TextAnchor.LowerLeft;
		}
	}
}
