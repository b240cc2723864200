using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's own MonoBehaviour, which every `: MonoBehaviour` in the game's files means (a type
/// of the global namespace is found before the UnityEngine import). It adds the GetT* lookups the
/// game calls bare or through base. (GetTUI, GetTText) as instance members; they hand on to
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
}
