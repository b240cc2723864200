/// <summary>
/// A map tile: kingdom k and the tile's x, y inside it.
/// </summary>
public class TileVOWithK
{
    public int k;
    public int x;
    public int y;

    public TileVOWithK(int nK, int nX, int nY)
    {
        k = nK;
        x = nX;
        y = nY;
    }
}
