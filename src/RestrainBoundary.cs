using UnityEngine;

/// <summary>
/// Keeps a camera inside the map: getRestrainedPos moves a wanted camera position so the camera's
/// view (orthographic size x aspect) stays within the rectangle minX..maxX, minY..maxY (world
/// units). A view larger than the rectangle is centred on it.
/// </summary>
public class RestrainBoundary : MonoBehaviour
{
    public float minX = -50f;
    public float maxX = 50f;
    public float minY = -50f;
    public float maxY = 50f;

    public Vector3 getRestrainedPos(Camera cam, Vector3 pos)
    {
        float halfH = cam != null ? cam.orthographicSize : 0f;
        float halfW = cam != null ? halfH * cam.aspect : 0f;
        pos.x = restrain(pos.x, minX + halfW, maxX - halfW);
        pos.y = restrain(pos.y, minY + halfH, maxY - halfH);
        return pos;
    }

    private static float restrain(float value, float low, float high)
    {
        if (low > high)
        {
            return (low + high) / 2f;
        }
        return Mathf.Clamp(value, low, high);
    }
}
