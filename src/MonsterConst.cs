/*
 * Holds monster data and per-state animation data. Sprite and icon paths are built from resID on
 * each read, and the animation record is fetched by that same resID through a singleton proxy.
 * Each animation field comes in an idel, atk and die variant, matching the sprite suffixes.
 */
using System.Collections.Generic;
using data;

public class MonsterVO
{
    public int id;
    public int resID;
    public string name;
    public string desc;
    public string atkSprite
    {
        // For example, resID 12 gives "battle/monster/12_atk"; the idel and die paths differ only
        // in suffix.
        get { return "battle/monster/" + resID + "_atk"; }
    }
    public string idelSprite
    {
        get { return "battle/monster/" + resID + "_idel"; }
    }
    public string dieSprite
    {
        get { return "battle/monster/" + resID + "_die"; }
    }
    public string icon
    {
        get { return "icon/monster/" + resID; }
    }
    public ulong hp;
    public int dropItem;
    public int dropMat;
    public int level;
    public int needPower;
    public List<string> awardIcons;
    public string suggestion = "小明配的建议兵力";
    public string difficulty;
    public int suggestTroopNum;
    public ulong atk;
    /// <summary>
    /// Queries the proxy on every access rather than caching, so the result tracks the current
    /// resID.
    /// </summary>
    public MonsterAniVO aniVO { get { return MonsterAniProxy.instance.getAniVOByResID(resID); } }
}

public class MonsterAniVO
{
    public int numW_idel;
    public int numH_idel;
    public int duration_idel;
    public int totalNum_idel;

    public int numW_atk;
    public int numH_atk;
    public int duration_atk;
    public int totalNum_atk;

    public int numW_die;
    public int numH_die;
    public int duration_die;
    public int totalNum_die;

    public int resID;
}
