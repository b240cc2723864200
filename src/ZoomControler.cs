using UnityEngine;

/// <summary>
/// Zoom of the world map camera: the ratio of the main camera's orthographic size to the size it
/// had when the map started (1 = normal, 2 = zoomed out twice as far).
/// </summary>
public class ZoomControler : MonoBehaviour
{
    public float normalSize = 0f;

    public Camera cam;

    void Start()
    {
        if (cam == null)
        {
            cam = Camera.main;
        }
        if (normalSize <= 0f && cam != null)
        {
            normalSize = cam.orthographicSize;
        }
    }

    public float getZoomRatio()
    {
        Camera pCam = cam != null ? cam : Camera.main;
        if (pCam == null || normalSize <= 0f)
        {
            return 1f;
        }
        return pCam.orthographicSize / normalSize;
    }
}
