/*
 * Loads the shop goods config from an XML text resource into a dictionary keyed by product ID, and
 * resolves each good's item through ItemConfProxy. Lookups can then be made by product ID, item
 * ID, item type or item function. The shared instance is built lazily on first GetInstance access,
 * and the constructor loads the XML at once, so the resource and the item config must be available
 * by then. Quick-buy queries merge shop goods with the player's pack items from PackService. They
 * drop pack items that repeat a shop item and order the mixed list with SortObject.
 */
using System.Collections.Generic;

/**
 * 商品配置管理类 
 */
public class ShopConfProxy
{

	/** singleton instance */
	private static ShopConfProxy m_pInstance;

	/** dict */
	private Dictionary<int, ShopItemVO> m_pDictionary;

	/**
	 * 构造函数
	 */
	public ShopConfProxy()
	{
		this.SetSource();
	}

	// -------------------------------------------------------------------------

	public static ShopConfProxy GetInstance
	{
		get
		{
			if (m_pInstance == null)
			{
				m_pInstance = new ShopConfProxy();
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

	// -------------------------------------------------------------------------

	/** 获取配置叙述 */
	public void SetSource()
	{
		// A fresh dictionary is made on each call, so calling SetSource again reloads from scratch
		// instead of merging.
		m_pDictionary = new Dictionary<int, ShopItemVO>();
		string rStrXmlString = TResources.loadText("conf/conf_goods_c",  "xml");
		XmlParser.XMLParser pParser = new XmlParser.XMLParser();
		XmlParser.XMLNode rRootXmlNode = pParser.Parse(rStrXmlString);
		// Path segments alternate between node name and index, giving every Conf_Goods element
		// under the first Conf_Goods_Tab.
		XmlParser.XMLNodeList rGoodsNodeList = rRootXmlNode.GetNodeList("Conf_Goods_Tab>0>Conf_Goods");
		for (int i = 0, num = rGoodsNodeList.Count; i < num; i++)
		{
			XmlParser.XMLNode rChildXmlNode = rGoodsNodeList[i] as XmlParser.XMLNode;
			ShopItemVO pShopItemVO = new ShopItemVO();
			// int.Parse throws on a missing or non-numeric value, which stops the whole load part
			// way.
			pShopItemVO.pItemVO = TInstance<ItemConfProxy>.GetInstance.GetItemVOByID(int.Parse(rChildXmlNode.GetValue("goods_itemid>0>_text")));
			pShopItemVO.pRealItemVO = TInstance<ItemConfProxy>.GetInstance.GetItemVOByID(int.Parse(rChildXmlNode.GetValue("goods_itemid>0>_text")));
			pShopItemVO.nProductID = int.Parse(rChildXmlNode.GetValue("id>0>_text"));
			pShopItemVO.nPrice = int.Parse(rChildXmlNode.GetValue("goods_price>0>_text"));
			// Indexer assignment means a repeated id in the XML replaces the earlier good instead
			// of throwing.
			m_pDictionary[pShopItemVO.nProductID] = pShopItemVO;
		}
	}

	/** 获取数据集 */
	public Dictionary<int, ShopItemVO> pDictionary
	{
		get
		{
			// Callers never get null here; before any load they receive an empty dictionary.
			if (this.m_pDictionary == null)
			{
				this.m_pDictionary = new Dictionary<int, ShopItemVO>();
			}
			return this.m_pDictionary;
		}
	}

	// -------------------------------------------------------------------------

	/** 获取对应vo */
	public ShopItemVO GetShopItemVOByID(int nID)
	{
		// An unknown ID throws instead of returning null, so callers must pass configured product
		// IDs.
		if (m_pDictionary.ContainsKey(nID))
		{
			return m_pDictionary[nID];
		}
		else
		{
			throw new System.Exception("无法找到商品,ID : " + nID);
		}
	}

	/** 获取对应vo */
	public List<ShopItemVO> GetShopItemVOByItemID(int nID)
	{
		List<ShopItemVO> pShopItemVOList = new List<ShopItemVO>();
		foreach (KeyValuePair<int, ShopItemVO> pair in m_pDictionary)
		{
			if (pair.Value.pItemVO.nID == nID)
			{
				pShopItemVOList.Add(pair.Value);
			}
		}
		if (pShopItemVOList.Count > 0)
		{
			// Several goods can share one item; they are ordered by price ascending through
			// ShopItemVO.CompareTo.
			pShopItemVOList.Sort();
		}
		return pShopItemVOList;
	}

	/** 获取对应vo集 */
	public List<ShopItemVO> GetShopItemVOsByType(int nType)
	{
		List<ShopItemVO> pShopItemVOList = new List<ShopItemVO>();
		foreach (KeyValuePair<int, ShopItemVO> pair in m_pDictionary)
		{
			if (pair.Value.pItemVO.nType == nType)
			{
				pShopItemVOList.Add(pair.Value);
			}
		}
		// Type lists are ordered by SortObject priority, not by price.
		pShopItemVOList.Sort(SortObject);
		return pShopItemVOList;
	}

	/** 获取对应vo集 */
	public List<ShopItemVO> GetQuickBuyItemVOByResID(int nID)
	{
		if (1 > nID && nID > 5)
		{
			throw new System.Exception("资源ID错误,ID : " + nID);
		}
		// The function ID comes from a parameter named by suffixing the resource ID, e.g. nID 3
		// reads "func_add_res3".
		int nFuncID = int.Parse(ParamConfProxy.instance.getParam("func_add_res" + nID));
		return GetQuickBuyItemVOByFuncID(nFuncID);
	}

	/** 获取对应vo集 */
	public List<object> GetALLQuickBuyItemVOByResID(int nID)
	{
		List<object> rSoucreVOList = new List<object>();
		List<ShopItemVO> pShopItemVOList = GetQuickBuyItemVOByResID(nID);
		List<PackItemVO> pPackItemVOList = TInstanceWithEventDispatcher<PackService>.GetInstance.GetUserItemVOByResID(nID);
		// Removes pack entries whose item ID already appears among the shop goods, so such an item
		// is listed only through its shop entry.
		pPackItemVOList.RemoveAll((PackItemVO pPackItemVO) => {
			return pShopItemVOList.Find((ShopItemVO pShopItemVO) =>
			{
				return pShopItemVO.pItemVO.nID == pPackItemVO.pItemVO.nID;
			}) != null;
		});
		rSoucreVOList.AddRange((IEnumerable<object>)DataProviderUtil.getDataProvier(pShopItemVOList));
		rSoucreVOList.AddRange((IEnumerable<object>)DataProviderUtil.getDataProvier(pPackItemVOList));
		// Shop goods and pack items are ordered together by the same priority, since SortObject
		// handles both types.
		rSoucreVOList.Sort(SortObject);
		return rSoucreVOList;
	}
	/** 获取对应vo集 */
	public List<ShopItemVO> GetQuickBuyItemVOByItem(ItemVO pItem)
	{
		return GetQuickBuyItemVOByFuncID(pItem.nItemFunc);
	}

	/** 获取对应vo集 */
	public List<object> GetALLQuickBuyItemVOByFuncID(int nFuncID)
	{
		List<object> rSoucreVOList = new List<object>();
		List<ShopItemVO> pShopItemVOList = GetQuickBuyItemVOByFuncID(nFuncID);
		// Same merge as GetALLQuickBuyItemVOByResID, except that pack items are looked up by
		// function ID.
		List<PackItemVO> pPackItemVOList = TInstanceWithEventDispatcher<PackService>.GetInstance.GetUserItemVOsByFuncID(nFuncID);
		pPackItemVOList.RemoveAll((PackItemVO pPackItemVO) => {
			return pShopItemVOList.Find((ShopItemVO pShopItemVO) =>
			{
				return pShopItemVO.pItemVO.nID == pPackItemVO.pItemVO.nID;
			}) != null;
		});
		rSoucreVOList.AddRange((IEnumerable<object>)DataProviderUtil.getDataProvier(pShopItemVOList));
		rSoucreVOList.AddRange((IEnumerable<object>)DataProviderUtil.getDataProvier(pPackItemVOList));
		rSoucreVOList.Sort(SortObject);
		return rSoucreVOList;
	}

	/** 获取对应vo集 */
	public List<ShopItemVO> GetQuickBuyItemVOByFuncID(int nFuncID)
	{
		List<ShopItemVO> pShopItemVOList = new List<ShopItemVO>();
		foreach (KeyValuePair<int, ShopItemVO> pair in m_pDictionary)
		{
			if (pair.Value.pItemVO.nItemFunc == nFuncID)
			{
				pShopItemVOList.Add(pair.Value);
			}
		}
		// Ordered by price ascending through ShopItemVO.CompareTo.
		pShopItemVOList.Sort();
		return pShopItemVOList;
	}

	private int SortObject(object x, object y)
	{
		// Priority is -nItemFunc*10000 + nParam*0.0001 + nDuration*0.00000001. For example,
		// nItemFunc 2, nParam 50 and nDuration 3600 give -20000 + 0.005 + 0.000036 =
		// -19999.994964. Lower values sort first, so higher function IDs come first, then smaller
		// nParam, then smaller nDuration.
		double nXPriority = 0;
		double nYPriority = 0;
		switch (x)
		{
			case ShopItemVO shopItemVO:
				nXPriority -= shopItemVO.pItemVO.nItemFunc * 10000;
				nXPriority += shopItemVO.pItemVO.nParam * 0.0001d;
				nXPriority += shopItemVO.pItemVO.nDuration * 0.00000001d;
				break;
			case PackItemVO packItemVO:
				nXPriority -= packItemVO.pItemVO.nItemFunc * 10000;
				nXPriority += packItemVO.pItemVO.nParam * 0.0001d;
				nXPriority += packItemVO.pItemVO.nDuration * 0.00000001d;
				break;
			// Objects of any other type keep priority 0.
			default:
				break;
		}
		switch (y)
		{
			case ShopItemVO shopItemVO:
				nYPriority -= shopItemVO.pItemVO.nItemFunc * 10000;
				nYPriority += shopItemVO.pItemVO.nParam * 0.0001d;
				nYPriority += shopItemVO.pItemVO.nDuration * 0.00000001d;
				break;
			case PackItemVO packItemVO:
				nYPriority -= packItemVO.pItemVO.nItemFunc * 10000;
				nYPriority += packItemVO.pItemVO.nParam * 0.0001d;
				nYPriority += packItemVO.pItemVO.nDuration * 0.00000001d;
				break;
			default:
				break;
		}
		// Ascending comparison, so the smaller priority sorts earlier.
		return nXPriority.CompareTo(nYPriority);
	}
}
