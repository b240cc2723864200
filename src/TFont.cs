/*
 * In the editor, applies the built-in Arial font and a palette colour from fontColor to the
 * attached Text. In play mode, it right-aligns text for Arabic, either once at Start or by adding
 * an ArabAllignment component when alignment is requested on update rather than at start.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class TFont : MonoBehaviour { 

	public FontColor fontColor;
	private FontColor _oldFontColor;
	public bool setAlignmentWhenUpdate=false;
	public bool setAlignmentWhenStart=true;
	// Use this for initialization
	void Start () {
		if(Application.isPlaying){
			if(!setAlignmentWhenStart&&setAlignmentWhenUpdate){
				if(gameObject.GetComponent<ArabAllignment>()==null){
					gameObject.AddComponent<ArabAllignment>();
				}
			}
			if(setAlignmentWhenStart&&LM.isArab){
				if(GetComponent<Text>()!=null){
					// Text inside an InputField is left with its own alignment.
					if(transform.parent.GetComponent<InputField>()!=null){

					}else{
						ArabAllignment.setAlignToRight (GetComponent<Text>());
					}
				}
			}

		}else{
			Font F = null;
			Color color=new Color(1f,0.839f,0.573f);
			// Arial.ttf is Unity's built-in font resource, so every tagged Text uses the same font
			// regardless of project assets.
			F = Resources.GetBuiltinResource(typeof(Font), "Arial.ttf") as Font;
			color=GetColor(fontColor);
			Text txt=GetComponent<Text>();
			if(txt!=null){
				txt.font=F;
				// BLACK leaves the text's existing colour unchanged.
				if(fontColor!=FontColor.BLACK){
					txt.color=color;
				}
			}
			_oldFontColor=fontColor;
		}
	}
	
	/// <summary>
	/// Maps a palette entry to an RGB colour; any unlisted value falls back to the same light gold
	/// used as the starting colour in Start.
	/// </summary>
	public static Color GetColor(FontColor eFontColor)
	{
		switch(eFontColor)
		{
		case FontColor.BLACK:
			return new Color(0.003f,0.0f,0.0f);
		case FontColor.BROWN:
			return new Color(0.6f,0.498f,0.431f);
		case FontColor.GREEN:
			return new Color(0.239f,0.706f,0.427f);
		case FontColor.LIGHT_GREEN:
			return new Color(0.411f,0.588f,0.498f);
		case FontColor.LIGHT_BROWN:
			return new Color(0.603f,0.498f,0.431f);
		case FontColor.WARNING_RED:
			return new Color(0.929f,0.216f,0.216f);
		case FontColor.WHITE:
			return new Color(0.976f,0.952f,0.878f);
		case FontColor.ORANGE:
			return new Color(0.929f,0.647f,0.169f);
		case FontColor.BLUE:
			return new Color(0.035f,0.407f,0.58f);
		case FontColor.GRAY:
			return new Color(0.867f,0.839f,0.769f);
		case FontColor.YELLOW:
			return new Color(0.929f,0.773f,0.169f);
		case FontColor.TOP_GREEN:
			// Written as 0–255 channel values over 255, so 146/255 gives about 0.573.
			return new Color(7f/255f,146f/255f,10f/255f,1f);
		case FontColor.LIGHT_RED:
			return new Color(227f/255f,89f/255f,79f/255f,1f);
		default:
			return new Color(1f,0.839f,0.573f);
		}
	}
}
