/// <summary>
/// Opens the quick buy (QuickBuyItemView) for what QuickBuyData names: items that give a resource,
/// or speed-up items and the cash price to finish a running timer.
/// </summary>
public class QuickBuyCommand : ACommand
{
    public override void excute(object param = null)
    {
        QuickBuyData data = param as QuickBuyData;
        if (data == null)
        {
            return;
        }
        QuickBuyItemView.Create(data);
    }
}
