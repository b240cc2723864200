/*
 * Shows an event's difficulty as a localized, colour-coded label. SetDifficulty maps a level
 * number to a text key and one of the inspector colours, then writes the result into the child
 * Text found in Awake. Levels outside 1 to 4 hide the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class DifficultyPanel : MonoBehaviour
{
    #region 字段
    public Color SimpleColor;
    public Color GeneralColor;
    public Color DifficultyColor;
    public Color HellColor;
    /// <summary>
    /// This is the child named "Text". Awake must have run before SetDifficulty, or this is still
    /// null.
    /// </summary>
    private Text m_pText;

    #endregion

    #region 方法

    private void Awake()
    {
        m_pText = transform.Find("Text").GetComponent<Text>();
    }


    public void SetDifficulty(int nLevel)
    {
        gameObject.SetActive(true);
        string text = string.Empty;
        // Levels 3 and 4 use the same text key and DifficultyColor. Any other value, such as 0 or
        // 5, falls to the default branch.
        switch (nLevel)
        {
            case 1:
                gameObject.SetActive(true);
                text = LM.getText("com@DifficultySimple");
                m_pText.color = SimpleColor;
                break;
            case 2:
                gameObject.SetActive(true);
                text = LM.getText("com@DifficultyGeneral");
                m_pText.color = GeneralColor;
                break;
            case 3:
                gameObject.SetActive(true);
                text = LM.getText("com@DifficultyDifficult");
                m_pText.color = DifficultyColor;
                break;
            case 4:
                gameObject.SetActive(true);
                text = LM.getText("com@DifficultyDifficult");
                m_pText.color = DifficultyColor;
                break;
            default:
                gameObject.SetActive(false);
                text = string.Empty;
                m_pText.color = Color.white;
                break;
        }
        // This runs after every branch, so a hidden panel still gets its text set, with an empty
        // difficulty string passed into the com@Difficulty template.
        LM.setText(m_pText, "com@Difficulty", text);
    }
    #endregion
}
