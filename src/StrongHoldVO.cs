/// <summary>
/// Stronghold level data; its gift arrays hold numeric strings that the alert view parses.
/// </summary>
public class StrongHoldVO
{
	public int buildingID;

	public int troopNum;

	public int troopMen;

	public int cropsNum;

	public string[] upgradegiftRecList;

	public string[] upgradegiftBuildIDList;

	public string upgradegiftFunStr;
}
