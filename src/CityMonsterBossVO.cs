/*
 * Carries one city boss monster's combat stats, rewards and type/base lists as plain public
 * fields.
 */
using System.Collections.Generic;

public class CityMonsterBossVO{
    
    
    public int id ;
    public int monsterResID ;
    public int awardCash ;
    public int skillPoint ;
    public List<int> sourceTypeArr;
    public List<int> sourceBaseArr;
    public List<int> unitTypeArr;
    public List<int> unitBaseArr;
    public int awardOil;
    public int awardSilver;
    public ulong life;
    public ulong atk;
    public bool isEnd = false;

    public string name
    {
        get
        {
            // The name is not stored; each read asks LM for the text under this key and the boss
            // id.
            return LM.getText("com@monsterBossName",id);
        }
    }
}
