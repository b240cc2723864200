/// <summary>
/// Base of the game's commands; each subclass does its work in excute.
/// </summary>
public abstract class ACommand : ICommand
{
    public abstract void excute(object param = null);
}
