/// <summary>
/// Integer codes for the login type: 0 is NORMAL, 1 is FB.
/// </summary>
internal class LoginTypeEnum
{
	public const int NORMAL = 0;
	public const int FB = 1;
}
