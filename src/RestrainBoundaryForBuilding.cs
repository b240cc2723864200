/// <summary>
/// The boundary of the city scene (on the "City" object): the tutorial camera moves to a building
/// only as far as the city rectangle lets it.
/// </summary>
public class RestrainBoundaryForBuilding : RestrainBoundary
{
}
