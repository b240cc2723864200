using UnityEngine;
using ArabicSupport;

/// <summary>
/// Shows the raw text next to its fixed form, with tashkeel and Hindu numerals both off.
/// </summary>
public class SetArabicTextExample : MonoBehaviour
{
	public string text;
	// Use this for initialization
	void Start () {
		// This example will display a sentence twice, the first is displayed wrong, the second after fix.
		gameObject.guiText.text = "This sentence (wrong display):\n" + text + "\n\nWill appear correctly as:\n" + ArabicFixer.Fix(text, false, false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
