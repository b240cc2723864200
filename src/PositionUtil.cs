using data;

/// <summary>
/// Helpers for world-map positions (kingdom k, tile x, y).
/// </summary>
public class PositionUtil
{
    /// <summary>
    /// Display text of a position, e.g. "K:3 X:120 Y:45".
    /// </summary>
    public static string getStr(Position pos)
    {
        if (pos == null)
        {
            return string.Empty;
        }
        return "K:" + pos.k + " X:" + pos.x + " Y:" + pos.y;
    }

    /// <summary>
    /// Same kingdom and tile; two nulls are the same, a null and a position are not.
    /// </summary>
    public static bool isPositionTheSame(Position p1, Position p2)
    {
        if (p1 == null || p2 == null)
        {
            return p1 == p2;
        }
        return p1.k == p2.k && p1.x == p2.x && p1.y == p2.y;
    }

    /// <summary>
    /// Key of a tile in BattleService.mapInfoDic and in ON_MAP_INFO_CHANGE, e.g. "3_120_45".
    /// </summary>
    public static string positionToKey(Position pos)
    {
        return pos.k + "_" + pos.x + "_" + pos.y;
    }

    public static string positionToKey(int k, int x, int y)
    {
        return k + "_" + x + "_" + y;
    }

    /// <summary>
    /// The position of a map tile (MoveToTile.pos takes it).
    /// </summary>
    public static Position tileWithKToPos(TileVOWithK vo)
    {
        if (vo == null)
        {
            return null;
        }
        Position pos = new Position();
        pos.k = vo.k;
        pos.x = vo.x;
        pos.y = vo.y;
        return pos;
    }
}
