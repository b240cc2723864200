using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Input blocker of the scene (instance is null when the scene has none). Built in code: Awake
/// adds a child "Block", an Image covering the screen that takes all clicks, hidden until show.
/// show(seconds) shows it until that many seconds have passed (0: to the end of the frame's
/// updates, i.e. the clicks of the current frame).
/// </summary>
public class BlockCanvas : MonoBehaviour
{
    public static BlockCanvas instance;

    private GameObject m_pBlock;
    private float m_fHideTime;

    private void Awake()
    {
        instance = this;
        m_pBlock = new GameObject("Block");
        m_pBlock.transform.SetParent(transform, false);
        m_pBlock.AddComponent<Image>();
        m_pBlock.SetActive(false);
    }

    public void show(float fSeconds)
    {
        float fHideTime = Time.time + fSeconds;
        // A shorter block never cuts a longer one still running.
        if (!m_pBlock.activeSelf || fHideTime > m_fHideTime)
        {
            m_fHideTime = fHideTime;
        }
        m_pBlock.SetActive(true);
    }

    private void LateUpdate()
    {
        if (m_pBlock.activeSelf && Time.time >= m_fHideTime)
        {
            m_pBlock.SetActive(false);
        }
    }

    private void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }
}
