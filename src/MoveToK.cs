/// <summary>
/// The kingdom the world map should open on; set before the world scene loads (event screen),
/// read by the world map once it is up.
/// </summary>
public class MoveToK
{
    public static int targetK { get; set; }
}
