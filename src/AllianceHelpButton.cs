using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Alliance help shortcut of the main screen: its "Button" child (made when missing) shows how
/// many members' requests the player can help with ("Text") and opens the help screen. The
/// button shows only while there are some and forceHide is off (the battle screen's full-screen
/// map sets it). instance is the one in the loaded scene.
/// </summary>
public class AllianceHelpButton : MonoBehaviour
{
    public static AllianceHelpButton instance { get; private set; }

    private bool m_bForceHide;
    private GameObject m_pButton;
    private Text m_pNumText;

    public bool forceHide
    {
        get { return m_bForceHide; }
        set
        {
            m_bForceHide = value;
            Refresh(null);
        }
    }

    void Awake()
    {
        instance = this;

        Transform pButton = transform.Find("Button");
        if (pButton == null)
        {
            GameObject pObject = new GameObject("Button");
            pObject.transform.SetParent(transform, false);
            pObject.AddComponent<Button>();
            GameObject pText = new GameObject("Text");
            pText.transform.SetParent(pObject.transform, false);
            pText.AddComponent<Text>();
            pButton = pObject.transform;
        }
        m_pButton = pButton.gameObject;
        m_pNumText = pButton.Find("Text").GetComponent<Text>();
        pButton.GetComponent<Button>().onClick.AddListener(OnClick);
    }

    void Start()
    {
        AllianceHelpService.instance.addEventListener(AllianceHelpService.ON_HELP_LIST_CHANGE, Refresh);
        Refresh(null);
    }

    private void Refresh(TEvent e)
    {
        if (m_pButton == null)
            return;
        int nNum = AllianceHelpService.hasInstance() ? AllianceHelpService.instance.needHelpNumWithoutSelf : 0;
        m_pNumText.text = nNum.ToString();
        m_pButton.SetActive(!m_bForceHide && nNum > 0);
    }

    public void OnClick()
    {
        AllianceHelpView.create();
    }

    void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
        if (AllianceHelpService.hasInstance())
        {
            AllianceHelpService.instance.removeEventListener(AllianceHelpService.ON_HELP_LIST_CHANGE, Refresh);
        }
    }
}
