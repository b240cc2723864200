/*
 * Lazily created singleton that loads the language table from conf/translang into a map keyed by
 * ID. It answers lookups by ID, by Unity system language name and by translate code. It also keeps
 * the translate on/off switch in PlayerPrefs key Translate_Status. The current target code is read
 * from Translate_Target_Code, which TranslateService.ChangeTranslateTarget writes. When no value
 * is stored, the switch defaults to off and the code to "en".
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using XmlParser;

public class LocalizationConfProxy
{
	private static LocalizationConfProxy m_pInstance;
	
	private Dictionary<int,LocalizationVO> m_pDictionary;
	
	public LocalizationConfProxy ()
	{
		// A missing key or any stored value other than 1 means disabled.
		m_bIsTranslateEnable = PlayerPrefs.GetInt("Translate_Status") == 1;
		
		SetSource();
	}
	
	public static LocalizationConfProxy GetInstance
	{
		get
		{
			if(m_pInstance == null)
			{
				m_pInstance = new LocalizationConfProxy();
			}
			return m_pInstance;
		}
	}
	
	public static bool HasInstance
	{
		get
		{
			return m_pInstance != null;
		}
	}
	
	/// <summary>
	/// Rebuilds the map from scratch. A node with an ID already seen overwrites the earlier one,
	/// and a non-numeric ID or isshow value makes Int32.Parse throw out of this method.
	/// </summary>
	public void SetSource()
	{
		m_pDictionary = new Dictionary<int, LocalizationVO>();
		
		string strXML = TResources.loadText("conf/translang","xml");
		
		XMLParser pXMLParser = new XMLParser ();
		
		XMLNode pDataConf = pXMLParser.Parse(strXML);
			
		XMLNodeList pXMLNodeList = pDataConf.GetNodeList("TransLang_Tab>0>TransLang");
		
		int nCount = pXMLNodeList.Count;
		
		for(int i=0;i<nCount;i++)
		{
			XMLNode pSubNode = pXMLNodeList[i] as XMLNode;
			
			LocalizationVO pVO = new LocalizationVO ();
			
			pVO.nID = Int32.Parse(pSubNode.GetValue("translang_id>0>_text")); 
			pVO.strDesc = pSubNode.GetValue("translang_lang>0>_text");
			pVO.strSystemLanguage = pSubNode.GetValue("translang_unityname>0>_text");
			pVO.strTranslateCode =  pSubNode.GetValue("translang_langshort>0>_text");
			pVO.bIsShow = Int32.Parse(pSubNode.GetValue("translang_isshow>0>_text")) == 1;
			
			m_pDictionary[pVO.nID] = pVO;
		}
	}
	
	public Dictionary<int,LocalizationVO> pDictionary
	{
		get
		{
			if(m_pDictionary == null)
			{
				m_pDictionary = new Dictionary<int, LocalizationVO>();
			}
			return m_pDictionary;
		}
	}
	
	/// <summary>
	/// Returns a new list holding only entries with bIsShow set; the map itself is left untouched.
	/// </summary>
	public List<LocalizationVO> GetALLLocalizationVO()
	{
		List<LocalizationVO> pList = new List<LocalizationVO>(m_pDictionary.Values);
		
		pList.RemoveAll(delegate(LocalizationVO pVO) {
			
			return !pVO.bIsShow;
		});
		
		return pList;
	}
	
	/// <summary>
	/// Throws for an unknown ID instead of returning null, so callers must pass IDs from the table.
	/// </summary>
	public LocalizationVO GetLocalizationVOByID(int nID)
	{
		if(m_pDictionary.ContainsKey(nID))
		{
			return m_pDictionary[nID];
		}
		throw new Exception("无法查找到本地语言,ID : " + nID);
	}
	
	/// <summary>
	/// If several rows share a system language name, the last one iterated wins. An unknown name
	/// falls back to "en".
	/// </summary>
	public string GetTranslateCodeBySystemLanguage(string strSystemLanguage)
	{
		
		LocalizationVO pVO = null;
		
		foreach(KeyValuePair<int,LocalizationVO> pKeyValue in m_pDictionary)
		{
			if(pKeyValue.Value.strSystemLanguage.Equals(strSystemLanguage))
			{
				pVO = pKeyValue.Value;
			}
		}
		
		if(pVO!=null)
		{
			return pVO.strTranslateCode;
		}
		
		return "en";
	}
	
	public string GetCurrentTranslateCode()
	{
		if(PlayerPrefs.HasKey("Translate_Target_Code"))
		{
			return  PlayerPrefs.GetString("Translate_Target_Code");
		}
		
		return "en";
	}
	
	/// <summary>
	/// Among rows matching the current code, a shown row beats a hidden one and the last shown row
	/// wins. If none is shown, the first hidden row is kept, and null is returned when nothing
	/// matches.
	/// </summary>
	public LocalizationVO GetCurrentLocalizationVO()
	{
		string strTranslateCode = GetCurrentTranslateCode();
		
		LocalizationVO pVO = null;
		
		
		foreach(KeyValuePair<int,LocalizationVO> pKeyValue in m_pDictionary)
		{
			if(pKeyValue.Value.strTranslateCode.Equals(strTranslateCode))
			{
				if(pKeyValue.Value.bIsShow)
				{
					pVO = pKeyValue.Value;
				}
				else if(pVO == null)
				{
					pVO = pKeyValue.Value;
				}
			}
		}
		
		return pVO;
	}
	
	private bool m_bIsTranslateEnable;
	
	public bool IsTranslateEnable
	{
		set
		{
			
			// PlayerPrefs is written and saved only on a real change.
			if(m_bIsTranslateEnable != value)
			{	
				m_bIsTranslateEnable = value;
				
				if(m_bIsTranslateEnable)
				{
					PlayerPrefs.SetInt("Translate_Status",1);
				}
				else
				{
					PlayerPrefs.SetInt("Translate_Status",0);
				}
				
				PlayerPrefs.Save();
			}
		}
		
		get
		{
			return m_bIsTranslateEnable;
		}
	}
}
