/// <summary>
/// Building type ids (BuildAdvancedVO.type) the code asks for by name.
/// </summary>
public class BuildType
{
    public const int STRONGHOLD = 1;
    public const int BEAUTY_DEPOT = 2;
}
