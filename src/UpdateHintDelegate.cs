using UnityEngine;

/// <summary>
/// Marks where a building's upgrade hint sits (BuildingCanUpdateHint places the hint on it).
/// </summary>
public class UpdateHintDelegate : MonoBehaviour
{
}
