/// <summary>
/// A tech as the player has it: the config row plus whether the research is finished.
/// </summary>
public class TecVO
{
    public TecAdvancedVO advancedVO;

    /// <summary>
    /// advancedVO may be null (a tech missing from the config); such a tech is never finished.
    /// </summary>
    public TecVO(TecAdvancedVO pAdvancedVO)
    {
        advancedVO = pAdvancedVO;
    }

    public bool finished
    {
        get
        {
            if (advancedVO == null)
            {
                return false;
            }
            return AcademyService.instance.getTecFinished(advancedVO.id);
        }
    }
}
