/*
 * Loads the store product table into a dictionary keyed by game purchase id, reading the iOS or
 * Android product column for the running platform. OnInitialize runs the load once, raising
 * bLoading around it, and dispatches ON_COMPLETE on success or ON_FAIL with bLoadFail set and an
 * empty table when anything throws. Lookups go by game id directly, or by store product id through
 * a scan of the whole table.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XmlParser;

/// <summary>
/// Store products per platform (conf/conf_purchaseid_c.xml): game purchase id -> store product id
/// (Android or iOS column) and configured price. Loaded once at start (InitApplication); the shop
/// screens refuse to open while bLoading or after bLoadFail.
/// </summary>
public class PurchaseIDConfProxy : TInstanceWithEventDispatcher<PurchaseIDConfProxy>
{
    public const string ON_COMPLETE = "ON_COMPLETE";
    public const string ON_FAIL = "ON_FAIL";

    private Dictionary<int, PurchaseIDVO> m_pDictionary;
    private bool m_bLoading;
    private bool m_bLoadFail;

    public bool bLoading
    {
        get { return m_bLoading; }
    }

    public bool bLoadFail
    {
        get { return m_bLoadFail; }
    }

    protected override void OnInitialize()
    {
        m_bLoading = true;
        m_bLoadFail = false;
        try
        {
            SetSource(TResources.loadText("conf/conf_purchaseid_c", "xml"));
        }
        catch (Exception e)
        {
            DebugUtil.LogError("PurchaseIDConfProxy - SetSource Fail! " + e.Message);
            // After a failed load, lookups return null instead of reading a partial table;
            // m_bIsInit is not set on this path.
            m_pDictionary = new Dictionary<int, PurchaseIDVO>();
            m_bLoading = false;
            m_bLoadFail = true;
            DispatchEvent(ON_FAIL);
            return;
        }
        m_bLoading = false;
        m_bIsInit = true;
        DispatchEvent(ON_COMPLETE);
    }

    /// <summary>
    /// A row without a product id for this platform is left out.
    /// </summary>
    public void SetSource(string strXml)
    {
        Dictionary<int, PurchaseIDVO> pDictionary = new Dictionary<int, PurchaseIDVO>();
        // Only one column is read per build, so an id filled in for just one platform exists only
        // there.
        string strColumn = Application.platform == RuntimePlatform.IPhonePlayer ? "purchaseid_ios" : "purchaseid_android";

        XMLParser pXMLParser = new XMLParser();
        XMLNode pXMLNode = pXMLParser.Parse(strXml);
        XMLNodeList pXMLNodeList = pXMLNode.GetNodeList("Conf_PurchaseID_Tab>0>Conf_PurchaseID");
        foreach (XMLNode pNode in pXMLNodeList)
        {
            string strPurchaseID = pNode.GetValue(strColumn + ">0>_text");
            // Rows skipped here make GetPurchaseIDVOByID return null for their id on this
            // platform.
            if (string.IsNullOrEmpty(strPurchaseID))
                continue;

            PurchaseIDVO pPurchaseIDVO = new PurchaseIDVO();
            pPurchaseIDVO.nID = int.Parse(pNode.GetValue("purchaseid_id>0>_text"));
            pPurchaseIDVO.strPurchaseID = strPurchaseID;
            // Invariant parsing reads "4.99" the same way whatever decimal separator the device
            // locale uses.
            pPurchaseIDVO.dPrice = double.Parse(pNode.GetValue("purchaseid_price>0>_text"), System.Globalization.CultureInfo.InvariantCulture);
            pPurchaseIDVO.strCurrency = pNode.GetValue("purchaseid_currency>0>_text");
            pPurchaseIDVO.strCurrencySymbol = pNode.GetValue("purchaseid_symbol>0>_text");
            // E.g. symbol "$" with price 4.99 gives "$ 4.99", and with price 5 gives "$ 5.00".
            pPurchaseIDVO.strPrice = pPurchaseIDVO.strCurrencySymbol + " " + pPurchaseIDVO.dPrice.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
            // A repeated game id keeps the later row.
            pDictionary[pPurchaseIDVO.nID] = pPurchaseIDVO;
        }
        // The new table replaces the old one only after every row parsed, so a throwing row never
        // leaves a half-built table in use.
        m_pDictionary = pDictionary;
    }

    public Dictionary<int, PurchaseIDVO> pDictionary
    {
        get
        {
            // Callers never get null; before any load this is an empty table.
            if (m_pDictionary == null)
            {
                m_pDictionary = new Dictionary<int, PurchaseIDVO>();
            }
            return m_pDictionary;
        }
    }

    /// <summary>
    /// Null when the id is not configured for this platform.
    /// </summary>
    public PurchaseIDVO GetPurchaseIDVOByID(int nID)
    {
        PurchaseIDVO pPurchaseIDVO;
        if (m_pDictionary != null && m_pDictionary.TryGetValue(nID, out pPurchaseIDVO))
            return pPurchaseIDVO;
        return null;
    }

    /// <summary>
    /// Store product id -> VO, null when unknown.
    /// </summary>
    public PurchaseIDVO GetPurchaseIDVOByPurchaseID(string strPurchaseID)
    {
        foreach (KeyValuePair<int, PurchaseIDVO> pPair in pDictionary)
        {
            // If two rows share a store id, whichever the enumeration meets first is returned.
            if (pPair.Value.strPurchaseID == strPurchaseID)
                return pPair.Value;
        }
        return null;
    }
}
