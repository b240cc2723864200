/*
 * On a device in Arabic mode, replaces typing into an InputField with the native touch keyboard;
 * in the editor, without a field, or outside Arabic mode, the object deactivates itself. A
 * transparent button over the field opens the keyboard with the last raw text. Update then polls
 * the keyboard; when it is done or cancelled, the field gets reshaped or plain text, its label is
 * aligned right or left, and onEndEdit is raised by hand.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class ArabInput : MonoBehaviour {

	public InputField inputField;
	private Text _txt;
	
	private TouchScreenKeyboard keyboard;
	/// <summary>
	/// The raw, unreshaped keyboard text, kept to seed the next keyboard because the field itself
	/// shows the reshaped form.
	/// </summary>
	private string text = string.Empty;
	// Use this for initialization
	void Start () {
		if(Application.isEditor || inputField == null || !LM.isArab){
			gameObject.SetActive(false);
			return;
		}
		GetComponent<Image>().color = new Color(0f,0f,0f,0f);
		_txt = inputField.transform.Find("Text").GetComponent<Text>();
		GetComponent<Button>().onClick.AddListener(onClick);
	}

	private void onClick(){
		DebugUtil.Log("on Input click:"+text);
		// If the visible field has been cleared, the stored raw text is dropped too, so the
		// keyboard opens empty.
		if(_txt.text == string.Empty){
			text = string.Empty;
		}
		keyboard = TouchScreenKeyboard.Open(text,TouchScreenKeyboardType.Default);
	}

	// Update is called once per frame
	void Update () {
		if(keyboard != null && keyboard.done){
			string str = keyboard.text;
			str = restrainLen(str);
			if(LM.HasArabicCharacters(str)){
				inputField.text = LM.fixArab(keyboard.text);
				text = keyboard.text;
				ArabAllignment.setAlignToRight(_txt);
			}else{
				inputField.text = keyboard.text;
				text = keyboard.text;
				ArabAllignment.setAlignToLeft(_txt);
			}
			// Assigning text does not raise onEndEdit, so its listeners are notified explicitly.
			inputField.onEndEdit.Invoke(inputField.text);
			// Clearing the reference stops later frames from applying the same result again.
			keyboard = null;
		}else if(keyboard != null && keyboard.wasCanceled){
			string str = keyboard.text;
			str = restrainLen(str);
			if(LM.HasArabicCharacters(str)){
				inputField.text = LM.fixArab(keyboard.text);
				text = keyboard.text;
				ArabAllignment.setAlignToRight(_txt);
			}else{
				inputField.text = keyboard.text;
				text = str;
				ArabAllignment.setAlignToLeft(_txt);
			}
			inputField.onEndEdit.Invoke(inputField.text);
			keyboard = null;
		}
	}
	
	private string restrainLen(string str){
		return str;
	}
}
