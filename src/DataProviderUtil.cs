using System.Collections.Generic;

/// <summary>
/// Turns a typed list or array into the List&lt;object&gt; that SimpleVList.dataProvider takes.
/// </summary>
public class DataProviderUtil
{
    /// <summary>
    /// A null source gives an empty list (no rows).
    /// </summary>
    public static List<object> getDataProvier<T>(IEnumerable<T> pSource)
    {
        List<object> pResult = new List<object>();
        if (pSource == null)
        {
            return pResult;
        }
        foreach (T pItem in pSource)
        {
            pResult.Add(pItem);
        }
        return pResult;
    }
}
