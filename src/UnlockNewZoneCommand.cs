/// <summary>
/// Opens the city zones the hero's new level allows (run when the hero level-up popup closes).
/// </summary>
public class UnlockNewZoneCommand : ACommand
{
    public override void excute(object param = null)
    {
        CityMonsterService.instance.unlockNewZone();
    }
}
