/// <summary>
/// Level row: level number, per-level points and cumulative total ulTotla.
/// </summary>
public class AllianceGiftLevelVO
{
    public int nLevel;
    public ulong ulPoint;
    public ulong ulTotla;

    public AllianceGiftLevelVO(){}

}
