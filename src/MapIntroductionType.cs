/// <summary>
/// Which pages of the world-map introduction to show.
/// </summary>
public enum MapIntroductionType
{
    ALL
}
