/// <summary>
/// What the player is doing with the city's buildings: choosing a place, moving a building, and
/// the place and building picked (the build and detail screens read them).
/// </summary>
public class BuildingSession
{
    private static BuildingSession _instance;

    public static BuildingSession instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new BuildingSession();
            }
            return _instance;
        }
    }

    public bool isChooseingBuilding { get; set; }

    public bool isMovingBuilding { get; set; }

    public BuildingArea selectedBuildingArea { get; set; }

    public BuildingVO selectedBuildingVO { get; set; }
}
