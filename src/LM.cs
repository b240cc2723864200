/*
 * Looks up localized UI strings by key from an XML table chosen by the current language index. The
 * strings are cached in a dictionary that is built on the first lookup and dropped whenever the
 * language changes. Each lookup unescapes the text and reshapes Arabic script. The parameter
 * overloads then swap numbered placeholder markers for caller values, and the setText overloads
 * write the result into a UI Text.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine.UI;
using XmlParser;

public class LM
{
    /// <summary>
    /// Key-to-entry cache for the current language; null means not loaded yet, so the next getText
    /// rebuilds it from XML.
    /// </summary>
    private static Dictionary<string, LangVO> _dic;

    public LM ()
    {

    }
    public static string BuildParam = "b";
    public static string BuildDescParam = "sb";
    public static string BattleUnitParam = "u";
    public static string TecParam = "t";
    public static string ResourceParam = "r";
    public static string MonsterParam = "m";

	#region 语言切换
	/// <summary>
	/// The position in this array is the language ID: ID 2 loads lang/zh, and ID 3 is the only one
	/// isArab treats as Arabic.
	/// </summary>
	public static string[] LANG_ARR = new string[]{"all", "en", "zh", "ar", "th","vi", "lid", "rus"};

	/// <summary>
	/// Starts at 2, which selects "zh" from LANG_ARR.
	/// </summary>
	private static int _currentLang = 2;

	/// <summary>
	/// Matches a fixed list of code-point ranges and is used only by HasArabicCharacters, while
	/// hasArab tests the Unicode Arabic block instead.
	/// </summary>
	private static Regex regex = new Regex("[\u0600-\u06FF]|[\u0750-\u077F]|[\uFB50-\uFC3F]|[\uFE70-\uFEFC]");

	/// <summary>
	/// Setting the language clears the cache, so the next lookup loads the other language's file; a
	/// value outside 0 to 7 makes that later load throw in getLangNameByID.
	/// </summary>
	public static int CURRENT_LANG
	{
		set
		{
			_currentLang = value;
			LM.reset();
		}
		get 
		{
			return _currentLang;
		}
	}

	public static void reset()
	{
		_dic = null;
	}

	#endregion

	/// <summary>
	/// Reads lang/&lt;name&gt;.xml through TResources, walks every lang node under the first
	/// lang_Tab and stores its id/str pair; a repeated id overwrites the earlier entry, so the last
	/// one wins.
	/// </summary>
	private static void setSource()
	{
		string langName = LM.getLangNameByID(LM.CURRENT_LANG);
		string txt = TResources.loadText("lang/" + langName, "xml" );

		XMLParser xp = new XMLParser();
		XMLNode xn = xp.Parse ( txt );
		
		XMLNodeList nlist = xn.GetNodeList ( "lang_Tab>0>lang" );
		
		int length = nlist.Count;
		_dic = new Dictionary<string, LangVO>();
		
		for ( int i = 0; i < length; i++ )
		{
			XMLNode item = nlist [i] as XMLNode;
			
			LangVO vo = new LangVO();
			vo.key = item.GetValue( "id>0>_text");
			string str = "str>0>_text";
			vo.str = item.GetValue( str );
			
			_dic[vo.key] = vo;
		}
	}

	/// <summary>
	/// Loads the table on demand, then returns the stored text with escapes decoded and Arabic
	/// reshaped; a missing key is returned unchanged, so the caller shows the key itself.
	/// </summary>
	public static string getText ( string key )
	{
		if ( _dic == null )
		{
			setSource();
		}
		
		if ( _dic.ContainsKey ( key ))
		{
			LangVO vo = _dic[key];
			string str = vo.str;

            str = Replace(str);
			str = fixArab ( str );
			return str;
		}
		return key;
	}

	public static string fixArab(string str)
	{
		if (hasArab(str))
		{
			return ArabicSupport.ArabicFixer.Fix( str, true, false);
		}
		
		return str;
	}
	
	/// <summary>
	/// Throws IndexOutOfRangeException for an ID outside 0 to 7.
	/// </summary>
	public static string getLangNameByID(int id)
	{
		return LANG_ARR[id];
	}

	public static string currentLangName
	{
		get
		{
			return getLangNameByID(LM.CURRENT_LANG);
		}
	}
	
	#region get

	/// <summary>
	/// Fills marker 0 with param1.ToString(); outside Arabic mode the marker is #0#, so the text
	/// "Lv #0#" with 5 gives "Lv 5", and a null param throws.
	/// </summary>
	public static string getText( string key, object param1)
	{
		string str = getText(key);

		str = Replace(str);

		str = str.Replace(GetParam(0), param1.ToString());
		return str;
	}
	
	public static string getText( string key, object param1, object param2)
	{
		string str = getText(key);

        str = Replace(str);

		str = str.Replace(GetParam(0), param1.ToString());
		str = str.Replace(GetParam(1), param2.ToString());
		return str;
	}

	public static string getText( string key, object param1, object param2, object param3)
	{
		string str = getText(key);

        str = Replace(str);

		str = str.Replace(GetParam(0), param1.ToString());
		str = str.Replace(GetParam(1), param2.ToString());
		str = str.Replace(GetParam(2), param3.ToString());
		return str;
	}

	/// <summary>
	/// Markers are filled in order 0 to 3, so if an earlier value itself contains a later marker,
	/// that marker is replaced too.
	/// </summary>
	public static string getText( string key, object param1, object param2, object param3, object param4)
	{
		string str = getText(key);

        str = Replace(str);

		str = str.Replace(GetParam(0), param1.ToString());
		str = str.Replace(GetParam(1), param2.ToString());
		str = str.Replace(GetParam(2), param3.ToString());
		str = str.Replace(GetParam(3), param4.ToString());
		return str;
	}

	#endregion
	
	#region Replace

	/// <summary>
	/// Character that wraps placeholder numbers; it changes from '#' when isArab is true, so that
	/// language's table must use the same marker for substitution to match.
	/// </summary>
	public static char WellNumber
	{
		get
		{
			if ( LM.isArab )
			{
				return '٠';
			}
			
			return '#';
		}
	}

	/// <summary>
	/// Builds a marker such as #2# for nNum 2; the char and string overloads wrap their argument
	/// the same way.
	/// </summary>
	public static string GetParam(int nNum)
	{
		return WellNumber + nNum.ToString() + WellNumber;
	}

	public static string GetParam(char cChar)
	{
		return WellNumber + cChar.ToString() + WellNumber;
	}
	
	public static string GetParam(string strText)
	{
		return WellNumber + strText + WellNumber;
	}

	/// <summary>
	/// Param1 to Param3 are zero-based: Param1 is marker 0.
	/// </summary>
	public static string Param1
	{
		get
		{
			return GetParam(0);
		}
	}

	public static string Param2
	{
		get
		{
			return GetParam(1); 
		}
	}
	
	public static string Param3
	{
		get
		{
			return GetParam(2);
		}
	}

	#endregion

	#region setType
	
	/// <summary>
	/// Unlike the other overloads, this one substitutes no markers and runs Replace again on text
	/// that getText already unescaped.
	/// </summary>
	public static void setText(Text txt, string key)
	{
		txt.text = Replace(getText(key));
		checkArab (txt);
	}
	
	public static void setText(Text txt, string key, object param1)
	{
		txt.text = getText(key, param1);
		checkArab (txt);
	}
	
	public static void setText(Text txt, string key, object param1, object param2)
	{
		txt.text = getText(key, param1, param2);
		checkArab (txt);
	}

	public static void setText(Text txt, string key, object param1, object param2, object param3)
	{
		txt.text = getText(key, param1, param2, param3);
		checkArab (txt);
	}
	
	public static void setText(Text txt, string key, object param1, object param2, object param3, object param4)
	{
		txt.text = getText(key, param1, param2, param3, param4);
		checkArab(txt);
	}
	#endregion

	/// <summary>
	/// Uses the com@percent entry with strText placed in marker 0.
	/// </summary>
	public static void setPercentText(Text txt, string strText)
	{
		txt.text = getText("com@percent", strText);
		checkArab(txt);
	}

	public static string getPercentText(string strText)
	{
        return getText("com@percent", strText);
	}

	private static void checkArab( Text t )
	{
	}
	
	/// <summary>
	/// True only for index 3 of LANG_ARR.
	/// </summary>
	public static bool isArab
	{
		get
		{
			return CURRENT_LANG == 3;
		}
	}

    /// <summary>
    /// Turns the two-character sequence backslash n from the XML into a newline and decodes the lt
    /// and gt entities, so rich-text tags stored escaped in the file reach the UI as tags.
    /// </summary>
    public static string Replace(string strText)
    {
        strText = strText.Replace("\\n", "\n");
        strText = strText.Replace("&lt;", "<");
        strText = strText.Replace("&gt;", ">");
        return strText;
    }

    /// <summary>
    /// Encodes to UTF-8 and decodes back; the result equals the input unless it holds unpaired
    /// surrogates, which become replacement characters.
    /// </summary>
    public static string UTF8String(string input)
    {
        byte[] defaultBytes = System.Text.Encoding.UTF8.GetBytes(input);

        string displayUTF8String = System.Text.Encoding.UTF8.GetString(defaultBytes);
        return displayUTF8String;
    }

    /// <summary>
    /// getText uses this test to decide whether to reshape.
    /// </summary>
    public static bool hasArab(string str)
    {
        return Regex.IsMatch(str, "\\p{IsArabic}");
    }

    public static bool HasArabicCharacters(string text)
    {
        return regex.IsMatch(text);
    }
}

public struct LangVO
{
	public string key;
	public string str;
}
