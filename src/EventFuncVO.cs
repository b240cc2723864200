/// <summary>
/// One way of scoring event points (conf/conf_eventfunc_c.xml).
/// </summary>
public class EventFuncVO
{
    public int nID;
    public string strName;
}
