using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Toast, built in code (no prefab): a root object "GameHint" with a child "Text" showing the
/// message and, when an icon is given, a child "Icon" (Image) showing it. It removes itself after
/// fSeconds (0 = the default 2 s). With bReplace the hints already showing are removed first;
/// otherwise the new one shows beside them.
/// </summary>
public class GameHint : MonoBehaviour
{
    private const float DEFAULT_SECONDS = 2f;

    private static List<GameHint> g_pHintList = new List<GameHint>();

    public static void show(string text, Sprite icon = null, float fSeconds = 0f, bool bReplace = false)
    {
        g_pHintList.RemoveAll(pHint => pHint == null);
        if (bReplace)
        {
            for (int i = 0; i < g_pHintList.Count; i++)
            {
                Destroy(g_pHintList[i].gameObject);
            }
            g_pHintList.Clear();
        }

        GameObject pObject = new GameObject("GameHint");
        GameHint pGameHint = pObject.AddComponent<GameHint>();
        g_pHintList.Add(pGameHint);

        GameObject pTextObject = new GameObject("Text");
        pTextObject.transform.SetParent(pObject.transform, false);
        pTextObject.AddComponent<Text>().text = text;

        if (icon != null)
        {
            GameObject pIconObject = new GameObject("Icon");
            pIconObject.transform.SetParent(pObject.transform, false);
            pIconObject.AddComponent<Image>().sprite = icon;
        }

        Destroy(pObject, fSeconds > 0f ? fSeconds : DEFAULT_SECONDS);
    }

    private void OnDestroy()
    {
        g_pHintList.Remove(this);
    }
}
