/// <summary>
/// One kingdom on the world map. Kingdoms lie in rows of ROW_LENGTH, numbered from 1, each
/// WorldKingdom.TILES tiles square: kingdom k sits in column (k-1) % ROW_LENGTH, row (k-1) / ROW_LENGTH.
/// </summary>
public class WorldKingdom
{
    public const int TILES = 500;
    public const int ROW_LENGTH = 10;

    public static int getColumn(int nK)
    {
        return nK <= 0 ? 0 : (nK - 1) % ROW_LENGTH;
    }

    public static int getRow(int nK)
    {
        return nK <= 0 ? 0 : (nK - 1) / ROW_LENGTH;
    }
}
