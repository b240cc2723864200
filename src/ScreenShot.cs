using UnityEngine;

/// <summary>
/// Screen capture: renders camera and copies rect of the screen into a new texture.
/// </summary>
public class ScreenShot
{
    public static Texture2D CaptureCamera(Camera pCamera, Rect pRect)
    {
        pCamera.Render();
        Texture2D pTexture = new Texture2D((int)pRect.width, (int)pRect.height);
        pTexture.ReadPixels(pRect, 0, 0);
        pTexture.Apply();
        return pTexture;
    }
}
