using UnityEngine;
using data;

/// <summary>
/// What QuickBuyCommand opens the quick buy for: a resource (nResourceID 1..5) or a running
/// progress to speed up (pProgressInfo), and the screen to return to.
/// </summary>
public class QuickBuyData
{
    public int nResourceID { get; set; }
    public GameObject pPreView { get; set; }
    public ProgressInfo pProgressInfo { get; set; }
}
