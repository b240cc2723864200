/// <summary>
/// Text colour presets; TFont.GetColor maps each to its Color.
/// </summary>
public enum FontColor
{
    BLACK,
    BROWN,
    GREEN,
    LIGHT_GREEN,
    LIGHT_BROWN,
    WARNING_RED,
    WHITE,
    ORANGE,
    BLUE,
    GRAY,
    YELLOW,
    TOP_GREEN,
    LIGHT_RED
}
