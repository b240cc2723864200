/// <summary>
/// Shared dispatcher of the missile launch screen: each row dispatches ON_MISSILE_NUM_CHANGE when
/// its chosen number changes, and the screen recounts.
/// </summary>
public class LanughMissileSession : EventDispatcher
{
    private static LanughMissileSession _instance;

    public static LanughMissileSession GetInstance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new LanughMissileSession();
            }
            return _instance;
        }
    }
}
