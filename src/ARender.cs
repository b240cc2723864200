/// <summary>
/// Base of a list row (made by SimpleVList). Setting data stores it, marks the row for a redraw
/// and calls onSetData(); refreshView() then runs in the row's Update, so after its Start (rows
/// find their children there), and again whenever _needRefreshView is set. renderOrder is the
/// 0-based row index.
/// </summary>
public class ARender : MonoBehaviour
{
    private object m_pData;

    protected bool _needRefreshView;

    public int renderOrder;

    public object data
    {
        get { return m_pData; }
        set
        {
            m_pData = value;
            // Marked first, so an onSetData that draws at once can clear the mark.
            _needRefreshView = true;
            onSetData();
        }
    }

    protected virtual void onSetData()
    {
    }

    protected virtual void refreshView()
    {
    }

    /// <summary>
    /// Called when the row is clicked (SimpleVList wires the row's Button to it).
    /// </summary>
    public virtual void onClickRender()
    {
    }

    /// <summary>
    /// Called by SimpleVList.refreshSelectedRender on the chosen row.
    /// </summary>
    public virtual void onSelect()
    {
    }

    /// <summary>
    /// Called by SimpleVList.refreshSelectedRender on every other row.
    /// </summary>
    public virtual void onDisSelect()
    {
    }

    protected void Update()
    {
        if (_needRefreshView)
        {
            // Cleared first, so refreshView may ask for another redraw.
            _needRefreshView = false;
            refreshView();
        }
    }
}
