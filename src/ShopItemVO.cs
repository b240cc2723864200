/*
 * Holds one shop good (its item, second item reference, price and product ID) and orders goods by
 * price ascending when they are sorted.
 */
using System;

/**
* 商品VO 
*/
public class ShopItemVO : IComparable
{
	public ItemVO pItemVO;
	public ItemVO pRealItemVO;
	public int nPrice;
	public int nProductID;
	public ShopItemVO()
	{
	}
	public int CompareTo(object pObject)
	{
		// A null argument counts as smaller; an argument that is not a ShopItemVO throws.
		if (pObject == null) return 1;
		ShopItemVO pShopItemVO = pObject as ShopItemVO;
		if (pShopItemVO != null)
			return this.nPrice.CompareTo(pShopItemVO.nPrice);
		else
			throw new ArgumentException("Object is not a pShopItemVO");
	}
}
