using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's own MonoBehaviour, which every `: MonoBehaviour` in the game's files means (a type
/// of the global namespace is found before the UnityEngine import). It adds the GetT* lookups as
/// instance members, so they can also be called bare or through base.; they hand on to
/// TUIExtensions.
/// </summary>
public class MonoBehaviour : UnityEngine.MonoBehaviour
{
    public T GetTUI<T>(string strPath) where T : Component
    {
        return TUIExtensions.GetTUI<T>(this, strPath);
    }

    public Text GetTText(string strPath)
    {
        return TUIExtensions.GetTText(this, strPath);
    }

    public Image GetTImage(string strPath)
    {
        return TUIExtensions.GetTImage(this, strPath);
    }

    public Button GetTButton(string strPath)
    {
        return TUIExtensions.GetTButton(this, strPath);
    }

    public Slider GetTSlider(string strPath)
    {
        return TUIExtensions.GetTSlider(this, strPath);
    }

    public InputField GetTInputField(string strPath)
    {
        return TUIExtensions.GetTInputField(this, strPath);
    }

    public GameObject GetTGameObject(string strPath)
    {
        return TUIExtensions.GetTGameObject(this, strPath);
    }
}
