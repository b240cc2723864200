/// <summary>
/// Gives a localized status for an army. Null gives an empty string, and any status other than 1
/// gives "com@isBacking". Otherwise the type picks the key: 1 spying, 3 seizing, 4, 6 and 8
/// supporting, 9 and 10 flying. Any other type, 7 included, gives "com@isMarching".
/// </summary>
public class MartchNameUtil
{
    public static string getName(data.ArmyShowInfo d)
    {
        if (d == null)
        {
            return string.Empty;
        }

        if(d.status != 1)
        {
            return LM.getText("com@isBacking");
        }

        string str = LM.getText("com@isMarching");
        if(d.type == 1)
        {
            str = LM.getText("com@spying");
        }
        else if(d.type == 3)
        {
            str = LM.getText("com@seizeing");
        }
        else if(d.type == 4)
        {
            str = LM.getText("com@supporting");
        }
        else if(d.type == 6)
        {
            str = LM.getText("com@supporting");
        }
        else if(d.type == 9)
        {
            str = LM.getText("com@flying");
        }
        else if(d.type == 10)
        {
            str = LM.getText("com@flying");
        }
        else if(d.type == 7)
        {
            str = LM.getText("com@isMarching");
        }
        else if(d.type == 8)
        {
            str = LM.getText("com@supporting");
        }

        return str;
    }
}
