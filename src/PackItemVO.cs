/// <summary>
/// An item in the player's pack: its config row and how many the player has.
/// </summary>
public class PackItemVO
{
    public ItemVO pItemVO;
    public int nNum;

    public PackItemVO(ItemVO pVO, int nCount)
    {
        pItemVO = pVO;
        nNum = nCount;
    }
}
