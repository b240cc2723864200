/// <summary>
/// A command run with one optional parameter.
/// </summary>
public interface ICommand
{
    void excute(object param);
}
