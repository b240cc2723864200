/*
 * Builds display text for config-table fields that hold a language ID followed by comma-separated
 * field names. The ID selects a template from a second table, lang/conf_<language>.xml, which is
 * cached lazily in the same way as LM's. Each name is read from the same config XML node and
 * written into the template's matching token. The token's type letter decides whether the value is
 * scaled, formatted as time, or looked up as text. Changing LM.CURRENT_LANG clears only LM's
 * cache; this table stays loaded until reset is called.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using XmlParser;

//专门给配置表中用的fixArab
//和普通的查找方式不同
//不是查找key获得 Value
//而是通过 Value的中的标记进行查找，然后通过配置表中的key获得 Value
//{0@p,1@s,2@t}{1@s}你收到了 {0@t}的 #君主信促织#，查找此build最后一次在 {2@p}# 里进来时一共捕获了 {1@s}#{3@n,5@s}#{2@t}).
//这一句，在语言配置表中是这样的，{0@p,1@s,2@t}{1@s}你收到了 {0@t}的 #君主信促织#，查找此build最后一次在 {2@p}# 里进来时一共捕获了 {1@s}#(甲虫#|#步兵#|#飞行单位#).
//其中p后缀表示显示的时候需要除以100，s后缀表示这个数字接下来是新的文字内容，而不是数字
//t后缀表示这个数字是时间（秒）数，要显示成时分秒
internal class LMForConf
{
	/// <summary>
	/// Makes getFormat's mismatch report fire at most once per run.
	/// </summary>
	private static bool haveReportError;

	private const char douhao = ',';
	private const string symbo_s = "s";
	private const string symbo_p = "p";
	private const string symbo_t = "t";
	private const char kuofu = '{';
	private const string ATStr = "@";
	
	/// <summary>
	/// Suffix that turns a field name into the node path of its text value.
	/// </summary>
	private const string _text = ">0>_text";
	private const string _n1 = "N1";
	private const string _dot0 = ".0";
	
	private static Dictionary<string, LangVO> _dic;

	static LMForConf()
	{
	}


	/// <summary>
	/// Debug helper that combines the first Conf_Text node's build_desc field from lang/text.xml
	/// and logs the result.
	/// </summary>
	public static void test()
	{
		string txt = TResources.loadText("lang/text", "xml" );
		
		XMLParser xp = new XMLParser();
		XMLNode xn = xp.Parse ( txt );
		
		XMLNodeList nlist = xn.GetNodeList ( "Conf_Text_Tab>0>Conf_Text" );
		XMLNode node = nlist[0] as XMLNode;
		string tt = node.GetValue("build_desc>0>_text");
		string tt2 = combinLang(tt, node);
		DebugUtil.Log( tt2 );
	}

    /// <summary>
    /// values[0] names the template, and values[i] for i of 1 or more fills the token with index
    /// i-1; if any token is missing, the raw field string is returned untouched.
    /// </summary>
    public static string combinLang(string str, XMLNode node )
	{
		string[] values = str.Split(douhao);
		string LangID = values[0];
		string text = getText( LangID );
		int numCnt = values.Length;

		bool bIsHandleLang = false;

		for (int i = 1; i < numCnt;i ++ )
		{
			string format = getFormat(LangID, i-1, str);
			if ( format == null )
			{
				return str;
			}
		
			string nodeID = values[i] + _text;
			string value = node.GetValue( nodeID );
			// The character after '{' chooses the conversion; any other letter leaves the raw
			// field value.
			string symbo = format.Substring(1,1);

			if ( symbo == symbo_p )
			{
				// Divides by 100 and removes ".0": 250 gives "2.5", and 300 gives "3.0" and then
				// "3"; N1 follows the current culture and may add group separators.
				value = ( int.Parse( value ) / 100.0f).ToString( _n1 );
				value = value.Replace( _dot0, string.Empty );
			}
			else if ( symbo == symbo_t )
			{
				// Arabic reshaping is applied to the template before the first time value goes in,
				// so the time string is inserted as it is; the flag prevents a second pass at the
				// end.
				if ( !bIsHandleLang )
				{
					text = LM.fixArab(text);
					bIsHandleLang = true;
				}
				
				value = DateUtil.getTimeLangStr(int.Parse(value));
			}
			else if ( symbo == symbo_s )
			{
				// A name starting with @ is an ID in this class's table, so "@abc" uses the text
				// stored under abc; otherwise the node's value is kept as text.
				if ( values[i].StartsWith( ATStr ) )
				{
					string id = values[i].Substring(1);
					value = getText( id );
				}
				else
				{
					if ( GameConfig.isDebugingBuild )
					{
					}
				}
			}
			
			// Replaces every copy of the token, so one field can appear several times in the
			// template.
			text = text.Replace( format, value);
		}

		if ( !bIsHandleLang )
		{
			text = LM.fixArab(text);
			bIsHandleLang = true;
		}

		return text;
	}
	
	
	/// <summary>
	/// Scans the template for a '{' whose second-next character is the digit dex and returns those
	/// four characters, or null if none match; the bound length-3 keeps i+3 inside the array.
	/// </summary>
	private static string getFormat( string langID, int dex, string nodeText = "" )
	{
		string str = getText(langID);
		char[] cs = str.ToCharArray();
		int length = cs.Length;
		for ( int i = 0; i < length - 3; i++ )
		{
			if ( cs[i] == kuofu )
			{
				if ( (int)char.GetNumericValue(cs[i+2] ) == dex )
				{
					return string.Empty + cs[i] + cs[i+1] + cs[i+2] + cs[i+3];
				}
			}
		}

		if ( GameConfig.isDebugingBuild && !haveReportError )
		{
			DebugUtil.LogError("多言语问题,配置表是 "  + nodeText + "    text.xml中是 " + str) ;
			haveReportError = true;
		}
		
		return null;
	}

	public static void reset()
	{
		_dic = null;
	}

	private static void setSource()
	{
		string txt = TResources.loadText("lang/conf_" + LM.currentLangName, "xml" );
		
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
	/// Returns the raw entry, without the unescaping or reshaping that LM.getText applies, or the
	/// key itself when it is absent.
	/// </summary>
	public static string getText(string key)
	{
		if (_dic == null)
		{
			setSource();
		}
		
		if (_dic.ContainsKey(key))
		{
			LangVO vo = _dic[key];
            string str = vo.str;
			
			return str;
		}
		
		return key;
	}	
}
