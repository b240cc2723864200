using UnityEngine;

/// <summary>
/// Isometric projection of the world map: a tile step along x goes right and up, along y left and
/// up, at the 2:1 ratio of the map art; z is kept.
/// </summary>
public class ISOUtil
{
    public static Vector3 isoToScreen(Vector3 iso)
    {
        return new Vector3(iso.x - iso.y, (iso.x + iso.y) * 0.5f, iso.z);
    }

    public static Vector3 screenToIso(Vector3 screen)
    {
        return new Vector3(screen.y + screen.x * 0.5f, screen.y - screen.x * 0.5f, screen.z);
    }
}
