/// <summary>
/// One block of map tiles in a kingdom, the unit map info is requested in: zone (x, y) covers the
/// tiles x*SIZE .. x*SIZE+SIZE-1 and likewise for y.
/// </summary>
public class ZoneVO
{
    public const int SIZE = 10;

    public int k;
    public int x;
    public int y;

    public ZoneVO(int nK, int nX, int nY)
    {
        k = nK;
        x = nX;
        y = nY;
    }

    /// <summary>
    /// The zone holding tile (x, y) of kingdom k.
    /// </summary>
    public static ZoneVO fromTile(int nK, int nTileX, int nTileY)
    {
        return new ZoneVO(nK, nTileX / SIZE, nTileY / SIZE);
    }
}
