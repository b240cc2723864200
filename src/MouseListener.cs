using UnityEngine;

/// <summary>
/// Input of the world map (on the "GlobalWorld" object; disabled while a tutorial blocks the
/// map): finds the tile under a screen point, and on a tap tells the map object on that tile.
/// </summary>
public class MouseListener : MonoBehaviour
{
    /// <summary>
    /// The map tile under a screen position (main camera, map root's local space, inverse
    /// isometric projection).
    /// </summary>
    public TileVOWithK getKindomTileByScreenPos(Vector3 screenPos)
    {
        Camera cam = Camera.main;
        Vector3 world = cam != null ? cam.ScreenToWorldPoint(screenPos) : screenPos;
        Vector3 local = transform.InverseTransformPoint(world);
        local.z = 0f;
        return BattleMapUtil.getTileByGlobalISOPos(ISOUtil.screenToIso(local), SetTileSize.instance.tileSize);
    }

    void Update()
    {
        if (!Input.GetMouseButtonUp(0))
        {
            return;
        }
        TileVOWithK tile = getKindomTileByScreenPos(Input.mousePosition);
        string key = PositionUtil.positionToKey(tile.k, tile.x, tile.y);
        foreach (ISOObject obj in GetComponentsInChildren<ISOObject>())
        {
            TileVOWithK objTile = getKindomTileByScreenPos(Camera.main != null ? Camera.main.WorldToScreenPoint(obj.transform.position) : obj.transform.position);
            if (PositionUtil.positionToKey(objTile.k, objTile.x, objTile.y) == key)
            {
                obj.onTouchClick(tile);
                return;
            }
        }
    }
}
