/*
 * Copies a server SourceChangeInfo into the logged-in player's data, field for field, for all five
 * resources. Amounts and charge times go to home_user_data.base_info. Production, capacity, speed
 * percent, recover source, city cap, upkeep and the score parts go to home_user_data.city_count,
 * which is created first when it is missing.
 */
using data;

/// <summary>
/// Applies a server SourceChangeInfo to the login data: resource amounts and their charge times
/// go to base_info, production, capacity, upkeep and the score parts to city_count. The top bar
/// reads them on its next tick.
/// </summary>
public class HandleSourceChangeInfoCommand : ACommand
{
    public override void excute(object param = null)
    {
        SourceChangeInfo pInfo = param as SourceChangeInfo;
        // A reply that is not a SourceChangeInfo, or one that comes before login data exists,
        // changes nothing.
        if (pInfo == null || LoginService.Instance.loginInfo == null)
            return;

        DBBaseInfo pBase = LoginService.Instance.loginInfo.home_user_data.base_info;
        // The amounts are replaced, not added, unlike the award path
        // (HandleAwardListCommand.AddSource adds). A reply with source1 = 500 leaves exactly 500,
        // whatever was held before.
        pBase.source1 = pInfo.source1;
        pBase.source2 = pInfo.source2;
        pBase.source3 = pInfo.source3;
        pBase.source4 = pInfo.source4;
        pBase.source5 = pInfo.source5;
        pBase.source1_charge_time = pInfo.source1_charge_time;
        pBase.source2_charge_time = pInfo.source2_charge_time;
        pBase.source3_charge_time = pInfo.source3_charge_time;
        pBase.source4_charge_time = pInfo.source4_charge_time;
        pBase.source5_charge_time = pInfo.source5_charge_time;

        CityCount pCount = LoginService.Instance.loginInfo.home_user_data.city_count;
        // A missing city_count is created and stored on home_user_data before any field is set, so
        // the copy below always has a target and later readers find the same object.
        if (pCount == null)
        {
            pCount = new CityCount();
            LoginService.Instance.loginInfo.home_user_data.city_count = pCount;
        }
        // Each of the five resources gets its recover, max, speed_percent and recover_from values,
        // taken as sent with no range check.
        pCount.source1_recover = pInfo.source1_recover;
        pCount.source2_recover = pInfo.source2_recover;
        pCount.source3_recover = pInfo.source3_recover;
        pCount.source4_recover = pInfo.source4_recover;
        pCount.source5_recover = pInfo.source5_recover;
        pCount.source1_max = pInfo.source1_max;
        pCount.source2_max = pInfo.source2_max;
        pCount.source3_max = pInfo.source3_max;
        pCount.source4_max = pInfo.source4_max;
        pCount.source5_max = pInfo.source5_max;
        pCount.source1_speed_percent = pInfo.source1_speed_percent;
        pCount.source2_speed_percent = pInfo.source2_speed_percent;
        pCount.source3_speed_percent = pInfo.source3_speed_percent;
        pCount.source4_speed_percent = pInfo.source4_speed_percent;
        pCount.source5_speed_percent = pInfo.source5_speed_percent;
        pCount.source1_recover_from = pInfo.source1_recover_from;
        pCount.source2_recover_from = pInfo.source2_recover_from;
        pCount.source3_recover_from = pInfo.source3_recover_from;
        pCount.source4_recover_from = pInfo.source4_recover_from;
        pCount.source5_recover_from = pInfo.source5_recover_from;
        // The capacity, the upkeep and every score part are overwritten as well, so a zero in the
        // reply is stored as zero.
        pCount.city_cap = pInfo.city_cap;
        pCount.upkeep = pInfo.upkeep;
        pCount.city_score = pInfo.city_score;
        pCount.reseach_score = pInfo.reseach_score;
        pCount.army_score = pInfo.army_score;
        pCount.building_score = pInfo.building_score;
        pCount.mission_score = pInfo.mission_score;
        pCount.defence_score = pInfo.defence_score;
        pCount.hero_score = pInfo.hero_score;
    }
}
