using UnityEngine;

/// <summary>
/// The camera of the UI canvases, a scene object; Instance is set in Awake and cleared when it
/// goes.
/// </summary>
public class UICamera : MonoBehaviour
{
    private static UICamera g_pInstance;

    public static UICamera Instance
    {
        get { return g_pInstance; }
    }

    public static bool hasInstnace()
    {
        return g_pInstance != null;
    }

    /// <summary>
    /// The Camera on this object.
    /// </summary>
    public new Camera camera
    {
        get { return GetComponent<Camera>(); }
    }

    private void Awake()
    {
        g_pInstance = this;
    }

    private void OnDestroy()
    {
        if (g_pInstance == this)
        {
            g_pInstance = null;
        }
    }
}
