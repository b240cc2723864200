using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The GetT* UI lookups: each finds the child at path (relative to the receiver, "Panel/Text"
/// form) and returns its component, or null when the child or the component is missing. Called
/// as this.GetTText(..) / transform.GetTText(..); the game's MonoBehaviour hands its instance
/// forms on to these.
/// </summary>
public static class TUIExtensions
{
    public static T GetTUI<T>(this Component pComponent, string strPath) where T : Component
    {
        Transform pChild = pComponent.transform.Find(strPath);
        if (pChild == null)
        {
            return null;
        }
        return pChild.GetComponent<T>();
    }

    public static Text GetTText(this Component pComponent, string strPath)
    {
        return GetTUI<Text>(pComponent, strPath);
    }

    public static Image GetTImage(this Component pComponent, string strPath)
    {
        return GetTUI<Image>(pComponent, strPath);
    }

    public static Button GetTButton(this Component pComponent, string strPath)
    {
        return GetTUI<Button>(pComponent, strPath);
    }

    public static Slider GetTSlider(this Component pComponent, string strPath)
    {
        return GetTUI<Slider>(pComponent, strPath);
    }

    public static InputField GetTInputField(this Component pComponent, string strPath)
    {
        return GetTUI<InputField>(pComponent, strPath);
    }

    public static GameObject GetTGameObject(this Component pComponent, string strPath)
    {
        Transform pChild = pComponent.transform.Find(strPath);
        if (pChild == null)
        {
            return null;
        }
        return pChild.gameObject;
    }

    /// <summary>
    /// Same as LM.setText(txt, key).
    /// </summary>
    public static void setText(this Text pText, string strKey)
    {
        LM.setText(pText, strKey);
    }

    public static void setText(this Text pText, string strKey, object pParam1)
    {
        LM.setText(pText, strKey, pParam1);
    }
}
