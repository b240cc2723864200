/// <summary>
/// Selection state of the hero equipment screens: the slot chosen in the hero render.
/// </summary>
public class GemEquipmentSession
{
    private static GemEquipmentSession _instance;

    public static GemEquipmentSession instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new GemEquipmentSession();
            }
            return _instance;
        }
    }

    public int chooseHeroRenderPos { get; set; }
}
