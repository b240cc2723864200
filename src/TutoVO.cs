/// <summary>
/// One tutorial step (conf/conf_tuto_c.xml): the hint text, the step that follows (0 = end of its
/// chain) and how the step shows itself. A step that only shows a hint has needInfoView and
/// needClickInfoView true and needHighLightSomething false.
/// </summary>
public class TutoVO
{
    public int id;
    public int nextID;
    public string desc;
    public bool needInfoView;
    public bool needClickInfoView;
    public bool needHighLightSomething;
    public bool needZoomInCam;

    public TutoVO()
    {
    }
}
