using UnityEngine;

/// <summary>
/// The bottom menu bar of the city and world scenes (scene object "BottomMenuView" with
/// bottomView/btns/homeBtn). instance is the bar of the loaded scene, null when there is none;
/// the battle screen hides and shows it for its full-screen map.
/// </summary>
public class BottomMenuView : MonoBehaviour
{
    public static BottomMenuView instance { get; private set; }

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }
}
