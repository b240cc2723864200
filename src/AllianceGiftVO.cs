/// <summary>
/// Gift definition; strIcon builds the icon path from nResID.
/// </summary>
public class AllianceGiftVO
{
    public int nID;
    public int nResID;
    public string strName;

    public AllianceGiftVO(){}

    public string strIcon { get { return "icon/alliance/gift/" + nResID; } }
}
