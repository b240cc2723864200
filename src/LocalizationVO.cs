/*
 * Plain record for one row of the language table read by LocalizationConfProxy.
 */
using UnityEngine;
using XmlParser;

public class LocalizationVO
{
	public int nID;
	
	public string strDesc;
	
	public string strSystemLanguage;
	
	public string strTranslateCode;
	
	public bool bIsShow;
	
	public LocalizationVO ()
	{
	}
}
