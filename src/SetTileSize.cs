using UnityEngine;

/// <summary>
/// Scene component of the world map holding the width of one tile in world units.
/// </summary>
public class SetTileSize : MonoBehaviour
{
    private static SetTileSize _instance;

    public float tileSize = 1f;

    public static SetTileSize instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject pObject = new GameObject("SetTileSize");
                _instance = pObject.AddComponent<SetTileSize>();
            }
            return _instance;
        }
    }

    void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
        }
    }

    void OnDestroy()
    {
        if (_instance == this)
        {
            _instance = null;
        }
    }
}
