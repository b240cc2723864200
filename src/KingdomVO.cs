/// <summary>
/// Holds a kingdom's id and names; icon is built from id, so the default id 1 gives icon/miracle/1.
/// </summary>
public class KingdomVO
{
    public int id = 1;

    public string name = string.Empty;
    public string name2 = string.Empty;
    public string miracleName = string.Empty;

    public string icon
    {
        get
        {
            return "icon/miracle/" + id;
        }
    }
}
