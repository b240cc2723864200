using UnityEngine;

/// <summary>
/// A built building standing on a BuildingArea of the city: the building it shows.
/// </summary>
public class CityBuilding : MonoBehaviour
{
    public BuildingVO data;
}
