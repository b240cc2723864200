/*
 * Carries one source text, its translation, the source and target codes, and a caller parameter.
 * The target code is taken from the current setting when the object is built. Reading
 * strTranslation reshapes the text with ArabicFixer when that target equals the code mapped to
 * SystemLanguage.Arabic.
 */
using UnityEngine;
using System;
using ArabicSupport;

public class TranslateVO   {

	private object m_pParam;
	
	private string m_strTranslation = string.Empty;
	
	private string m_strText = string.Empty;
	
	private string m_strToCode = LocalizationConfProxy.GetInstance.GetCurrentTranslateCode();
	
	private string m_strFromCode = string.Empty;
	
	public TranslateVO()
	{
		
	}
	
	public TranslateVO(string strText)
	{
		this.strText = strText;
	}
	
	public string strTranslation
	{
		set
		{
			m_strTranslation = value;
		}
		
		get
		{
			// This is checked on every read; the stored raw translation is never changed.
			if(m_strToCode.Equals(LocalizationConfProxy.GetInstance.GetTranslateCodeBySystemLanguage(SystemLanguage.Arabic.ToString())))
			{
				return ArabicFixer.Fix(m_strTranslation,true,false);
			}
					   
			return m_strTranslation;
		}
	}
		  
	public string strText
	{
		set
		{
			m_strText = value;
		}
		
		get
		{
			return m_strText;
		}
	}
	
	public string strToCode
	{
		set
		{
			m_strToCode = value;
		}
		
		get
		{
			return m_strToCode;
		}
	}
	
	public string strFromCode
	{
		set
		{
			m_strFromCode = value;
		}
		
		get
		{
			return m_strFromCode;
		}
	}
	
	public object pParam
	{
		get
		{
			return m_pParam;
		}
		
		set
		{
			m_pParam = value;
		}
	}
}
