/*
 * Builds a display sentence from the desc template by filling the LM.Param1 and LM.Param2
 * placeholders. The first parameter is written as an integer or a percentage, and a negative value
 * switches to antonymDesc. The second parameter is turned into text in a way chosen by paramType.
 */
using System;

public class FucDescVO
{
    public int id;
    public int type;
    public int paramType;
    public bool isPercent;
    public string desc;
    public string antonymDesc;

    public string GetReplaceDesc(int nParam1, int nParam2 = 0, bool bDontShowParam1 = false)
    {
        string strReplaceDesc = desc;

        // When bDontShowParam1 is set, the Param1 placeholder is erased and the sign check is
        // skipped, so desc is used even if nParam1 is negative.
        if (bDontShowParam1)
        {
            strReplaceDesc = strReplaceDesc.Replace(LM.Param1, string.Empty);
        }
        else
        {
            // A negative value picks antonymDesc and drops the sign, so -20 shows as 20 in that
            // template.
            if (nParam1 < 0)
            {
                strReplaceDesc = antonymDesc;
                nParam1 = Math.Abs(nParam1);
            }
            // Percent values are stored times 100: 150 gives 1.5%.
            if (isPercent == true)
                strReplaceDesc = strReplaceDesc.Replace(LM.Param1, (nParam1 * 0.01).ToString() + "%");
        else
            strReplaceDesc = strReplaceDesc.Replace(LM.Param1, nParam1.ToString());
        }

        // paramType 0 leaves any Param2 placeholder in the text, 1 to 5 resolve nParam2 as shown,
        // and any other value erases the placeholder.
        switch (paramType)
        {
            case 0:
                break;

            case 1:
                strReplaceDesc = strReplaceDesc.Replace(LM.Param2, LM.getText("com@ResourceName" + nParam2));
                break;

            case 2:
                strReplaceDesc = strReplaceDesc.Replace(LM.Param2, BattleUnitProxy.instance.getUnitVOByID(nParam2).name);
                break;

            case 3:
                strReplaceDesc = strReplaceDesc.Replace(LM.Param2, LM.getText("com@BattleUnitType" + nParam2));
                break;

            case 4:
                strReplaceDesc = strReplaceDesc.Replace(LM.Param2, nParam2.ToString());
                break;

            case 5:
                SWAdvancedVO swInfo = new SWAdvancedVO(nParam2);
                strReplaceDesc = strReplaceDesc.Replace(LM.Param2, swInfo.name);
                break;

            default:
                strReplaceDesc = strReplaceDesc.Replace(LM.Param2, string.Empty);
                break;
        }

        return strReplaceDesc;
    }
}
