/// <summary>
/// An item use: which item and how many.
/// </summary>
public class UseItemData
{
    public ItemVO pItemVO;
    public int nNum = 1;

    public UseItemData(ItemVO pVO, int nCount)
    {
        pItemVO = pVO;
        nNum = nCount;
    }
}
