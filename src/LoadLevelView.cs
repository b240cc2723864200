using UnityEngine;

/// <summary>
/// Loading screen between scenes: show(scene) puts up the "LoadLevelView" cover, closes the open
/// popups and loads the scene; the cover goes when the new scene has loaded.
/// </summary>
public class LoadLevelView : MonoBehaviour
{
    public string levelName;

    public static void show(string strLevelName)
    {
        GameObject pObject = new GameObject("LoadLevelView");
        DontDestroyOnLoad(pObject);
        LoadLevelView view = pObject.AddComponent<LoadLevelView>();
        view.levelName = strLevelName;
        new DestroyAllPopupViewsCommand().excute(null);
        Application.LoadLevel(strLevelName);
    }

    void OnLevelWasLoaded(int level)
    {
        if (Application.loadedLevelName == levelName)
        {
            Destroy(gameObject);
        }
    }
}
