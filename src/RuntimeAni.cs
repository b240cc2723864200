using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sprite-sheet animation: init(sheet, cols, rows, frames, seconds) cuts the texture at the
/// Resources path sheet into a cols x rows grid (frames read left to right, top row first) and
/// plays the first frames cells over seconds on this object's SpriteRenderer, or its Image when it
/// has no SpriteRenderer. With loop (the default) it starts over; otherwise it stops on the last
/// frame.
/// </summary>
public class RuntimeAni : MonoBehaviour
{
    public bool loop = true;

    private Sprite[] m_arrFrames;
    private float m_fDuration;
    private float m_fStartTime;
    private int m_nShownFrame = -1;

    public void init(string strSheetPath, int nCols, int nRows, int nFrames, float fSeconds)
    {
        m_arrFrames = null;
        m_nShownFrame = -1;
        Texture2D pTexture = Resources.Load<Texture2D>(strSheetPath);
        if (pTexture == null || nCols <= 0 || nRows <= 0 || nFrames <= 0)
        {
            return;
        }
        nFrames = Mathf.Min(nFrames, nCols * nRows);
        float fCellWidth = pTexture.width / (float)nCols;
        float fCellHeight = pTexture.height / (float)nRows;
        m_arrFrames = new Sprite[nFrames];
        for (int i = 0; i < nFrames; i++)
        {
            int nCol = i % nCols;
            int nRow = i / nCols;
            // Texture y runs upwards, so the top row has the largest y.
            Rect pRect = new Rect(nCol * fCellWidth, pTexture.height - (nRow + 1) * fCellHeight, fCellWidth, fCellHeight);
            m_arrFrames[i] = Sprite.Create(pTexture, pRect, new Vector2(0.5f, 0.5f));
        }
        m_fDuration = fSeconds;
        m_fStartTime = Time.time;
        ShowFrame(0);
    }

    private void Update()
    {
        if (m_arrFrames == null)
        {
            return;
        }
        int nFrames = m_arrFrames.Length;
        int nFrame = m_fDuration > 0f ? (int)((Time.time - m_fStartTime) / m_fDuration * nFrames) : nFrames - 1;
        if (loop)
        {
            nFrame %= nFrames;
        }
        else if (nFrame >= nFrames)
        {
            nFrame = nFrames - 1;
        }
        ShowFrame(nFrame);
    }

    private void ShowFrame(int nFrame)
    {
        if (nFrame == m_nShownFrame)
        {
            return;
        }
        m_nShownFrame = nFrame;
        SpriteRenderer pSpriteRenderer = GetComponent<SpriteRenderer>();
        if (pSpriteRenderer != null)
        {
            pSpriteRenderer.sprite = m_arrFrames[nFrame];
            return;
        }
        Image pImage = GetComponent<Image>();
        if (pImage != null)
        {
            pImage.sprite = m_arrFrames[nFrame];
        }
    }
}
