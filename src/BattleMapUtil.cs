using UnityEngine;

/// <summary>
/// Positions on the global world map: tile (x, y) of kingdom k in isometric units, kingdoms laid
/// out side by side as WorldKingdom describes, each tile tileSize wide.
/// </summary>
public class BattleMapUtil
{
    public static Vector3 getGlobalISOPos(int k, int x, int y, float tileSize)
    {
        float gx = WorldKingdom.getColumn(k) * WorldKingdom.TILES + x;
        float gy = WorldKingdom.getRow(k) * WorldKingdom.TILES + y;
        return new Vector3(gx * tileSize, gy * tileSize, 0f);
    }

    /// <summary>
    /// The tile under a global isometric position (inverse of getGlobalISOPos).
    /// </summary>
    public static TileVOWithK getTileByGlobalISOPos(Vector3 iso, float tileSize)
    {
        int gx = Mathf.FloorToInt(iso.x / tileSize + 0.5f);
        int gy = Mathf.FloorToInt(iso.y / tileSize + 0.5f);
        int column = Mathf.Max(0, gx / WorldKingdom.TILES);
        int row = Mathf.Max(0, gy / WorldKingdom.TILES);
        int k = row * WorldKingdom.ROW_LENGTH + column + 1;
        return new TileVOWithK(k, gx - column * WorldKingdom.TILES, gy - row * WorldKingdom.TILES);
    }
}
