using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The kingdoms facing each other in a kingdom event, a panel of the event screen: its "Text"
/// child (made when missing) lists the server ids as "k1 VS k2 ...". SetVsServer shows the panel.
/// </summary>
public class VSPanel : MonoBehaviour
{
    public void SetVsServer(List<int> pServerList)
    {
        gameObject.SetActive(true);

        List<string> pNames = new List<string>();
        pServerList.ForEach(n => pNames.Add(n.ToString()));
        ViewBuildUtil.AddText(transform, "Text", string.Join(" VS ", pNames.ToArray()));
    }
}
