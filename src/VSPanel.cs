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

        Transform pChild = transform.Find("Text");
        if (pChild == null)
        {
            GameObject pObject = new GameObject("Text");
            pObject.transform.SetParent(transform, false);
            pChild = pObject.transform;
        }
        Text pText = pChild.GetComponent<Text>();
        if (pText == null)
            pText = pChild.gameObject.AddComponent<Text>();

        List<string> pNames = new List<string>();
        pServerList.ForEach(n => pNames.Add(n.ToString()));
        pText.text = string.Join(" VS ", pNames.ToArray());
    }
}
