using UnityEngine;
using data;

/// <summary>
/// Component of the world map root ("GlobalWorld"): moves the main camera over a tile, keeping the
/// camera's depth and the map boundary (RestrainBoundary on the same object, when present).
/// </summary>
public class CenterATile : MonoBehaviour
{
    public void center(Position pos)
    {
        if (pos == null || Camera.main == null)
        {
            return;
        }
        Vector3 target = getTileWorldPos(transform, pos);
        Vector3 camPos = Camera.main.transform.position;
        target.z = camPos.z;
        RestrainBoundary restrain = GetComponent<RestrainBoundary>();
        if (restrain != null)
        {
            target = restrain.getRestrainedPos(Camera.main, target);
        }
        Camera.main.transform.position = target;
        MoveToTile.pos = pos;
    }

    /// <summary>
    /// World position of a tile on the map whose root is world (map objects are placed in its local
    /// space at the isometric projection of the tile).
    /// </summary>
    public static Vector3 getTileWorldPos(Transform world, Position pos)
    {
        float tileSize = SetTileSize.instance.tileSize;
        Vector3 local = ISOUtil.isoToScreen(BattleMapUtil.getGlobalISOPos(pos.k, pos.x, pos.y, tileSize));
        return world != null ? world.TransformPoint(local) : local;
    }
}
