/*
 * Holds one recharge product row and defines the display order of products.
 */
using System;
using System.Collections.Generic;

public class ProductVO : IComparable
{
    public int nID;
    public int nBGResID;
    public int nMainThemeResID;
    public int nThemeResID;
    public int nBannerresID;
    public int nAnimatorID;
    public int nRank;
    public int nCanBuyTimes;
    public uint uBeginTime;
    public uint uEndTime;
    public int nGiftID;
    public string strTitle;
    public string strSubTitle;
    public int nCash;
    public int nCashRatio;
    public int nPurchaseID;
    public List<int> pShowRelyonList;
    public List<int> pHideRelyonList;

    /// <summary>
    /// This lookup and the one below go to other config proxies on every access; neither result is
    /// stored.
    /// </summary>
    public ShopAniVO pShopAniVO
    {
        get
        {
            return ShopAniConfProxy.GetInstance.GetShopAniVOByID(nAnimatorID);
        }
    }


    public PurchaseIDVO pPurchaseIDVO
    {
        get
        {
            return PurchaseIDConfProxy.GetInstance.GetPurchaseIDVOByID(nPurchaseID);
        }
    }

    /// <summary>
    /// Higher nRank sorts first, and equal ranks order by ascending nCash: rank 3 precedes rank 1,
    /// and at rank 2 cash 50 precedes cash 100. A null compares lower, and a non-ProductVO throws
    /// ArgumentException.
    /// </summary>
    public int CompareTo(object pObject)
    {
        if (pObject == null)
            return 1;

        ProductVO pProductVO = pObject as ProductVO;
        if (pProductVO != null)
        {
            if (this.nRank == pProductVO.nRank)
            {
                return this.nCash.CompareTo(pProductVO.nCash);
            }
            return -this.nRank.CompareTo(pProductVO.nRank);
        }
        else
            throw new ArgumentException("Object is not a ProductVO");
    }
}
