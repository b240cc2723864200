using UnityEngine;

/// <summary>
/// A place of the city (a child of the scene object "City") where a building can stand: its place
/// id, whether it lies outside the walls (outside places start covered by city monsters and fog),
/// its draw depth, the building on it and whether a placeholder (FakeBuilding) shows there.
/// </summary>
public class BuildingArea : MonoBehaviour
{
    public int placeID;

    public bool isOutside;

    public int depth;

    public bool haveFakeBuilding { get; set; }

    private CityBuilding _building;

    /// <summary>
    /// The building standing here (a CityBuilding child), or null.
    /// </summary>
    public CityBuilding building
    {
        get
        {
            if (_building == null)
            {
                _building = GetComponentInChildren<CityBuilding>();
            }
            return _building;
        }
        set { _building = value; }
    }
}
