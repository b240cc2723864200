using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// Builds in code the plain views the code opens that are missing with their prefabs (city,
/// world-map, hero and tutorial popups): a root named like an instantiated prefab
/// ("BattleCityView(Clone)") with a PreView and the back-key handling of a popup, and the few Text
/// and Button children each view shows, found by path as the prefab children would be.
/// </summary>
public class ViewBuildUtil
{
    /// <summary>
    /// A new popup root "name(Clone)" carrying T, the Canvas of a UI screen's root (the tutorial
    /// tells UI from world objects by it), a PreView (screen to return to) and DestroyWhenBackKey
    /// (joins the KeyManager's view list, closes on the back key).
    /// </summary>
    public static T CreateView<T>(string strName) where T : Component
    {
        GameObject pObject = new GameObject(strName + "(Clone)");
        pObject.AddComponent<Canvas>();
        pObject.AddComponent<PreView>();
        pObject.AddComponent<DestroyWhenBackKey>();
        return pObject.AddComponent<T>();
    }

    /// <summary>
    /// The child at strPath under pParent, made (with any missing parents) when absent.
    /// </summary>
    public static GameObject GetOrAddChild(Transform pParent, string strPath)
    {
        Transform pCurrent = pParent;
        foreach (string strName in strPath.Split('/'))
        {
            Transform pChild = pCurrent.Find(strName);
            if (pChild == null)
            {
                GameObject pObject = new GameObject(strName);
                pObject.transform.SetParent(pCurrent, false);
                pChild = pObject.transform;
            }
            pCurrent = pChild;
        }
        return pCurrent.gameObject;
    }

    public static Text AddText(Transform pParent, string strPath, string strText)
    {
        GameObject pObject = GetOrAddChild(pParent, strPath);
        Text pText = pObject.GetComponent<Text>();
        if (pText == null)
        {
            pText = pObject.AddComponent<Text>();
        }
        pText.text = strText == null ? string.Empty : strText;
        return pText;
    }

    public static Button AddButton(Transform pParent, string strPath, string strLabel, UnityAction pOnClick)
    {
        GameObject pObject = GetOrAddChild(pParent, strPath);
        Button pButton = pObject.GetComponent<Button>();
        if (pButton == null)
        {
            // A UI button's graphic: the tutorial's mask tells UI from world targets by it.
            pObject.AddComponent<Image>();
            pButton = pObject.AddComponent<Button>();
        }
        if (pOnClick != null)
        {
            pButton.onClick.AddListener(pOnClick);
        }
        AddText(pObject.transform, "Text", strLabel);
        return pButton;
    }

    public static Slider AddSlider(Transform pParent, string strPath, float fMin, float fMax, float fValue)
    {
        GameObject pObject = GetOrAddChild(pParent, strPath);
        Slider pSlider = pObject.GetComponent<Slider>();
        if (pSlider == null)
        {
            pSlider = pObject.AddComponent<Slider>();
        }
        pSlider.minValue = fMin;
        pSlider.maxValue = fMax;
        pSlider.value = fValue;
        return pSlider;
    }

    /// <summary>
    /// Closes a view as a back step: the screen it came from shows again.
    /// </summary>
    public static void CloseView(GameObject pView)
    {
        PreView pPreView = pView.GetComponent<PreView>();
        if (pPreView != null)
        {
            pPreView.isBack = true;
        }
        Object.Destroy(pView);
    }
}
