using data;

/// <summary>
/// One map bookmark as shown in lists (mail positions, the bookmark screen): title, position text
/// and type icon, from a BookmarkInfo record.
/// </summary>
public class MapMarkVO
{
    public BookmarkInfo pBookmarkInfo;

    public string title;

    public string posStr;

    public string iconStr;

    public MapMarkVO(BookmarkInfo pInfo)
    {
        pBookmarkInfo = pInfo;
        title = pInfo.title;
        posStr = pInfo.position == null ? string.Empty : PositionUtil.getStr(pInfo.position);
        iconStr = SourceConfig.OTHER_ICON_PATH + "mapmark" + pInfo.type;
    }
}
