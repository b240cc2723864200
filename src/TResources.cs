using UnityEngine;

/// <summary>
/// Resources.Load wrapper. Paths are relative to the Resources folder, without extension; ext
/// only names the file kind ("xml", "png", "jpg"), since Resources.Load finds the asset by its
/// path alone.
/// </summary>
public class TResources
{
    /// <summary>
    /// Text of the TextAsset at path, or null when there is none.
    /// </summary>
    public static string loadText(string strPath, string strExt)
    {
        TextAsset pTextAsset = Resources.Load<TextAsset>(strPath);
        if (pTextAsset == null)
        {
            return null;
        }
        return pTextAsset.text;
    }

    /// <summary>
    /// Sprite at path, or null when there is none.
    /// </summary>
    public static Sprite loadSprite(string strPath)
    {
        return Resources.Load<Sprite>(strPath);
    }

    public static Sprite loadSprite(string strPath, string strExt)
    {
        return Resources.Load<Sprite>(strPath);
    }
}
