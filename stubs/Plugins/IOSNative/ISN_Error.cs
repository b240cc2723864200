// Stand-in for the iOS Native plugin's error object: the error code and description a failed
// native call reports (StoreKit errors use IOSTransactionErrorCode values).
public class ISN_Error
{
    public int code;
    public string description;

    public ISN_Error(int code, string description)
    {
        this.code = code;
        this.description = description;
    }

    public override string ToString()
    {
        return code + ": " + description;
    }
}
