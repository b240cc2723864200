using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Draws a number string with sprite digits, one child image per character. Characters past the
/// child count are dropped.
/// </summary>
public class BloodWords : MonoBehaviour {
	public Image unitIcon{
		get{ return transform.Find("Panel/unitIcon").GetComponent<Image>(); }
	}
	public Sprite[] words;
	
	private string _str;
	public string text{
		get{ return _str; }
		set{
			_str = value;
			Transform imgContainer = transform.Find("Panel/words");
			
			for(int i =0;i<_str.Length;i ++){
				string word = _str.Substring(i,1);
				if(i < imgContainer.childCount && imgContainer.GetChild(i) != null){
					imgContainer.GetChild(i).GetComponent<Image>().sprite = getSpriteByWord(word);
				}
			}
			for(int i=0;i<imgContainer.childCount;i++){
				imgContainer.GetChild(i).gameObject.SetActive(i<_str.Length);
			}
		}
	}
	
	private Sprite getSpriteByWord(string word){
		// Indices 10 to 12 hold "-", "K" and "M". Digits map straight to indices 0 to 9; any other
		// character, such as "." in "1.5K", gets no sprite.
		if(word == "-"){
			return words[10];
		}else if(word == "K"){
			return words[11];
		}else if(word == "M"){
			return words[12];
		}
		
		int index;
		if(!int.TryParse(word, out index) || index <0 || index >= words.Length){
			return null;
		}else{
			return words[index];
		}
	}
}
