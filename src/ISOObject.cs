using UnityEngine;

/// <summary>
/// Base of the objects placed on the isometric world map (cities, the miracle, monsters): the map
/// sets their draw order from their depth and forwards a tap on their tile.
/// </summary>
public class ISOObject : MonoBehaviour
{
    public int depth;

    /// <summary>
    /// Draw order on the map; the base keeps the depth and orders every sprite of the object by it.
    /// </summary>
    public virtual void setDepth(int depth)
    {
        this.depth = depth;
        foreach (SpriteRenderer pRenderer in GetComponentsInChildren<SpriteRenderer>())
        {
            pRenderer.sortingOrder = depth;
        }
    }

    /// <summary>
    /// The player tapped the tile this object stands on.
    /// </summary>
    public virtual void onTouchClick(TileVOWithK vo)
    {
    }
}
