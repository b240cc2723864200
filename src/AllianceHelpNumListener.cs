/*
 * Shows a badge with the number of help requests from other players. It subscribes to the help
 * service's change event on start, draws once straight away, and unsubscribes on destroy if the
 * service still exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class AllianceHelpNumListener : MonoBehaviour {
	// Use this for initialization
	void Start () {
		AllianceHelpService.instance.addEventListener("ON_HELP_LIST_CHANGE",refreshHelBtn);
		refreshHelBtn(null);
	}
	
	void OnDestroy(){
		if(AllianceHelpService.hasInstance()){
			AllianceHelpService.instance.removeEventListener("ON_HELP_LIST_CHANGE",refreshHelBtn);
		}
	}

	private void refreshHelBtn(TEvent e){
		int num = AllianceHelpService.instance.needHelpNumWithoutSelf;
		GetComponent<Image>().enabled = num > 0;
		// A count of zero or less hides the image and blanks the label; for example, 3 shows "3"
		// and 0 shows nothing.
		transform.Find("Text").GetComponent<Text>().text = num <= 0 ? string.Empty : num.ToString();
	}
}
