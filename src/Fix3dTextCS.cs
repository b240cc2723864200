using UnityEngine;
using ArabicSupport;

/// <summary>
/// Writes the Arabic-fixed form of text into the TextMesh once at start, so later changes to text
/// are not shown.
/// </summary>
public class Fix3dTextCS : MonoBehaviour {
	public string text;
	public bool tashkeel = true;
	public bool hinduNumbers = true;

	// Use this for initialization
	void Start () { 
		(gameObject.GetComponent(typeof(TextMesh)) as TextMesh).text = ArabicFixer.Fix(text,tashkeel,hinduNumbers);
	}

	// Update is called once per frame
	void Update () {
	}
}
