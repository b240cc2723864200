/// <summary>
/// List for repair-center rows, adding nothing to its SimpleVList base.
/// </summary>
public class RepairCenterVList : SimpleVList
{
}
