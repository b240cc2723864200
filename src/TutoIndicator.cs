using UnityEngine;

/// <summary>
/// Marks the sprite of a building that tutorial pointers and indicators aim at (and that click
/// effects leave alone).
/// </summary>
public class TutoIndicator : MonoBehaviour
{
}
