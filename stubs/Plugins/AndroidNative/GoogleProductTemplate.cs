// Stand-in for the Android Native plugin's Google Play product details: the SKU.
public class GoogleProductTemplate
{
    public string SKU;
}
