using System.Collections.Generic;
using data;

/// <summary>
/// The player's research (academy techs), kept in the login data
/// (home_user_data.building_info.reseach_info.id_list: per tech class the levels researched).
/// A tech id is its class's level row: ids of one tech differ in the last digit (1990, 1991 ...),
/// so a tech is finished when its id, or a later level of the same tech, is in the list.
/// Lower-case dispatcher: FakeBuilding listens on it for ON_TEC_CHANGE.
/// </summary>
public class AcademyService : EventDispatcher
{
    public const string ON_TEC_CHANGE = "ON_TEC_CHANGE";

    private static AcademyService _instance;

    public static AcademyService instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new AcademyService();
            }
            return _instance;
        }
    }

    public static bool hasInsatnce()
    {
        return _instance != null;
    }

    private List<ReaeachClassInfo> tecList
    {
        get
        {
            if (!LoginService.hasInstance || LoginService.Instance.loginInfo == null)
            {
                return new List<ReaeachClassInfo>();
            }
            DBBuilding building = LoginService.Instance.loginInfo.home_user_data.building_info;
            if (building == null || building.reseach_info == null)
            {
                return new List<ReaeachClassInfo>();
            }
            return building.reseach_info.id_list;
        }
    }

    public bool getTecFinished(int tecID)
    {
        foreach (ReaeachClassInfo info in tecList)
        {
            if (info.id == tecID || (info.id > tecID && info.id / 10 == tecID / 10))
            {
                return true;
            }
        }
        return false;
    }
}
