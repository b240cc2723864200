/// <summary>
/// Kind of a LoadManager download; says which LoadParam field carries the result.
/// </summary>
public enum LoadFileType
{
	TXT,
}
