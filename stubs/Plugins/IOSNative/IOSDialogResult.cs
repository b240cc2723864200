// Stand-in for the iOS Native plugin's two-button dialog answer.
public enum IOSDialogResult
{
    YES,
    NO
}
