/// <summary>
/// Record of one resource building's type, growth, amount and order.
/// </summary>
public class ResocBuildDataVO
{
    public int buildId;
    public int type;
	public int growth;
	public int amount;
	public int order;
}
