using UnityEngine;
using ArabicSupport;

/// <summary>
/// Writes the Arabic-fixed form of text into the GUIText once at start.
/// </summary>
public class FixGUITextCS : MonoBehaviour {
    public string text;
    public bool tashkeel = true;
    public bool hinduNumbers = true;

    // Use this for initialization
    void Start()
    {
        gameObject.guiText.text = ArabicFixer.Fix(text, tashkeel, hinduNumbers); 
    }

    // Update is called once per frame
    void Update()
    {
    }
}
