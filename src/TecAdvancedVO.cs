/// <summary>
/// One tech at one level (conf/conf_tec_c.xml; hero skills in conf/conf_heroskilltree_c.xml use the
/// same form).
/// </summary>
public class TecAdvancedVO
{
    public int id;
    public int level;
    public string name;
}
