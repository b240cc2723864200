/*
 * Builds two lookups from the local conf_language_c XML table: language to currency code, and
 * currency code to display symbol. OnInitialize runs SetSource and marks the instance initialized;
 * calling SetSource again rebuilds both from scratch.
 */
using XmlParser;
using System.Collections.Generic;

public class LanguageToCurrency : TInstance<LanguageToCurrency>
{
    private Dictionary<string, string> m_pLanguageDictionary;
    private Dictionary<string, string> m_pCurrencyDictionary; 
    public LanguageToCurrency()
    {
        Initialize();
    }

    protected override void OnInitialize()
    {
        SetSource();
        m_bIsInit = true;
    }

    public void SetSource()
    {
        m_pLanguageDictionary = new Dictionary<string, string>();
        m_pCurrencyDictionary = new Dictionary<string, string>();
        string strXml = TResources.loadText("conf/conf_language_c", "xml");

        XMLParser pXMLParser = new XMLParser();
        XMLNode pXMLNode = pXMLParser.Parse(strXml);

        XMLNodeList pXMLNodeList = pXMLNode.GetNodeList("Conf_Language_Tab>0>Conf_Language");
        foreach (XMLNode pNode in pXMLNodeList)
        {
            string strLanguage = pNode.GetValue("language_nation>0>_text");
            string strCurrency = pNode.GetValue("language_moneytype>0>_text");
            string strCurrencySymbol = pNode.GetValue("language_moneysymbol>0>_text");

            // A repeated language overwrites the earlier row, while for symbols the first
            // non-empty one per currency is kept.
            m_pLanguageDictionary[strLanguage] = strCurrency;
            if (!m_pCurrencyDictionary.ContainsKey(strCurrency) && !string.IsNullOrEmpty(strCurrencySymbol))
            {
                m_pCurrencyDictionary[strCurrency] = strCurrencySymbol;
            }
        }
    }

    public string GetCurrencyByLanguage(string strLanguage)
    {
        // An unknown language throws rather than returning a default.
        if (m_pLanguageDictionary.ContainsKey(strLanguage))
        {
            return m_pLanguageDictionary[strLanguage];
        }
        else
        {
            throw new System.Exception("无法找到货币,Language : " + strLanguage);
        }
    }

    public string GetSymbolByCurrency(string strCurrency)
    {
        // With no symbol recorded, the currency code itself is returned, so "USD" with no symbol
        // yields "USD".
        if (m_pCurrencyDictionary.ContainsKey(strCurrency))
        {
            return m_pCurrencyDictionary[strCurrency];
        }
        else
        {
            return strCurrency;
        }
    }
}
