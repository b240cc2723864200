using UnityEngine;
using data;

/// <summary>
/// Component of the scene object "MoveToTile" of the world map: when the map opens (Start) or on
/// restart(), centres the camera on pos, or on the player's city when pos is null.
/// </summary>
public class MoveToTile : MonoBehaviour
{
    /// <summary>
    /// Tile to show when the map opens next; null = the player's own city.
    /// </summary>
    public static Position pos { get; set; }

    void Start()
    {
        restart();
    }

    public void restart()
    {
        Position target = pos;
        if (target == null)
        {
            if (!LoginService.hasInstance || LoginService.Instance.loginInfo == null)
            {
                return;
            }
            target = LoginService.Instance.userPosition;
        }
        GameObject world = GameObject.FindGameObjectWithTag("GlobalWorld");
        CenterATile centerATile = world != null ? world.GetComponent<CenterATile>() : null;
        if (centerATile != null)
        {
            centerATile.center(target);
        }
        else if (Camera.main != null)
        {
            Vector3 camPos = Camera.main.transform.position;
            Vector3 tilePos = CenterATile.getTileWorldPos(world != null ? world.transform : null, target);
            Camera.main.transform.position = new Vector3(tilePos.x, tilePos.y, camPos.z);
        }
        pos = target;
    }
}
