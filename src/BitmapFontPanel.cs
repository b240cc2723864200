/*
 * Draws a number string as a row of sprite images, using one child Image per digit or comma.
 * Setting text clears the previous children and builds new ones from FontImages. In that array,
 * indexes 0 to 9 hold the digits and index 10 holds the comma, and any other character is skipped
 * without leaving a gap.
 */
using UnityEngine;
using UnityEngine.UI;

public class BitmapFontPanel : MonoBehaviour
{
    public Sprite[] FontImages;

    private string m_strText;

    public string text
    {
        get { return m_strText; }
        set { SetText(value); }
    }

    private void SetText(string strText)
    {
        m_strText = strText;
        // Destroy takes effect at the end of the frame, so the old images sit alongside the new
        // ones until then.
        RemoveALLChild();

        foreach (char c in m_strText)
        {
            Sprite pSprite = null;
            switch (c)
            {
                case '0':
                    pSprite = FontImages[0];
                    break;
                case '1':
                    pSprite = FontImages[1];
                    break;
                case '2':
                    pSprite = FontImages[2];
                    break;
                case '3':
                    pSprite = FontImages[3];
                    break;
                case '4':
                    pSprite = FontImages[4];
                    break;
                case '5':
                    pSprite = FontImages[5];
                    break;
                case '6':
                    pSprite = FontImages[6];
                    break;
                case '7':
                    pSprite = FontImages[7];
                    break;
                case '8':
                    pSprite = FontImages[8];
                    break;
                case '9':
                    pSprite = FontImages[9];
                    break;
                case ',':
                    pSprite = FontImages[10];
                    break;
            }

            // Characters outside the switch leave pSprite null and add nothing, so "1.5" shows as
            // 15.
            if (pSprite != null)
            {
                GameObject pObject = new GameObject();
                pObject.name = "Image";
                // Passing false to SetParent keeps the new object's local transform values instead
                // of preserving its world position.
                pObject.transform.SetParent(transform, false);
                Image pImage = pObject.AddComponent<Image>();
                pImage.sprite = pSprite;
            }
        }
    }

    private void RemoveALLChild()
    {
        // Each Destroy is deferred, so childCount stays the same through the loop and every old
        // child is visited.
        for (int i = 0; i < transform.childCount; i++)
        {
            Destroy(transform.GetChild(i).gameObject);
        }
    }
}
