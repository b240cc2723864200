/// <summary>
/// One premium (VIP) level of conf/conf_vip_c.xml. Each str* field is the text of one perk at this
/// level; "" means the level lacks that perk.
/// </summary>
public class VIPVO
{
    public int level;
    public string strFreebuildtime;
    public string strResgrowup;
    public string strshowVIPInchat;
    public string strVipmission;
    public string strDailymission;
    public string strAlliancemission;
    public string strMarchspeed;
    public string strForgespeed;
    public string strAutodaily;
    public string strAutoalliance;
    public string strVipaward;
    public string strArmydam;
    public string strAttack;
    public string strDefence;
    public string strMaxhp;
    public string strArmycap;
}
