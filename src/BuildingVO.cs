using data;

/// <summary>
/// A building as the city shows it: the server's record (baseInfo; null for one not built yet)
/// and the config row of its type and level (advancedVO).
/// </summary>
public class BuildingVO
{
    public BuildingBaseInfo baseInfo;
    public BuildAdvancedVO advancedVO;

    public BuildingVO(BuildingBaseInfo pBaseInfo, BuildAdvancedVO pAdvancedVO)
    {
        baseInfo = pBaseInfo;
        advancedVO = pAdvancedVO;
    }
}
