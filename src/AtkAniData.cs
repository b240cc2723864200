using data;

/// <summary>
/// One monster attack animation on the world map: the monster id, the server second it began and
/// the tile it starts from.
/// </summary>
public class AtkAniData
{
    public int aniParam;
    public int beginTime;
    public Position startPos;
}
