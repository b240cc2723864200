using System;
using System.Collections;
using data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Row of the running-timers list (SCProgressView) for one ProgressInfo (data): "icon",
/// "nameTxt", "processTxt", "timeTxt", "Slider" and "accBtn" (children the row lacks are made).
/// init() fills icon and texts once the row starts; updateProgress() runs every second for the
/// time left and the bar. Subclasses give the icon, names and speed-up action per timer kind.
/// </summary>
public class SCGenericRender : MonoBehaviour
{
    /// <summary>
    /// The quest kind icons; the row prefab sets them, else the quest type icons are loaded.
    /// </summary>
    [Serializable]
    public class ProIcons
    {
        public Sprite dayMissionIcon;
        public Sprite unionMissionIcon;
        public Sprite vipMissionIcon;
    }

    public ProIcons proIcons = new ProIcons();

    private object m_pData;
    private bool m_bStarted;
    private Text m_pTimeText;
    private Slider m_pSlider;

    public object data
    {
        get { return m_pData; }
        set
        {
            m_pData = value;
            if (m_bStarted)
            {
                init();
                updateProgress();
            }
        }
    }

    void Start()
    {
        if (proIcons.dayMissionIcon == null)
            proIcons.dayMissionIcon = TResources.loadSprite("icon/other/questType1", "png");
        if (proIcons.unionMissionIcon == null)
            proIcons.unionMissionIcon = TResources.loadSprite("icon/other/questType2", "png");
        if (proIcons.vipMissionIcon == null)
            proIcons.vipMissionIcon = TResources.loadSprite("icon/other/questType3", "png");

        Transform pAccBtn = ViewBuildUtil.GetOrAddChild(transform, "accBtn").transform;
        Button pButton = pAccBtn.GetComponent<Button>();
        if (pButton == null)
            pButton = pAccBtn.gameObject.AddComponent<Button>();
        pButton.onClick.AddListener(acc);

        m_bStarted = true;
        init();
        StartCoroutine(Tick());
    }

    private IEnumerator Tick()
    {
        while (true)
        {
            updateProgress();
            yield return new WaitForSeconds(1f);
        }
    }

    protected virtual void init()
    {
        Transform pIcon = ViewBuildUtil.GetOrAddChild(transform, "icon").transform;
        Image pImage = pIcon.GetComponent<Image>();
        if (pImage == null)
            pImage = pIcon.gameObject.AddComponent<Image>();
        pImage.sprite = getIconSprite();

        ViewBuildUtil.AddText(transform, "nameTxt", getName());
        ViewBuildUtil.AddText(transform, "processTxt", getProcessName());
        m_pTimeText = ViewBuildUtil.AddText(transform, "timeTxt", string.Empty);

        Transform pSlider = ViewBuildUtil.GetOrAddChild(transform, "Slider").transform;
        m_pSlider = pSlider.GetComponent<Slider>();
        if (m_pSlider == null)
            m_pSlider = pSlider.gameObject.AddComponent<Slider>();
    }

    protected virtual void updateProgress()
    {
        ProgressInfo pInfo = m_pData as ProgressInfo;
        if (pInfo == null || m_pTimeText == null)
            return;
        int nLeftTime = ProgressUpdateManager.getLeftTime(pInfo);
        m_pTimeText.text = DateUtil.getTimeStr(nLeftTime < 0 ? 0 : nLeftTime);
        m_pSlider.value = ProgressUpdateManager.getProgress(pInfo);
    }

    protected virtual Sprite getIconSprite()
    {
        return null;
    }

    protected virtual string getName()
    {
        return string.Empty;
    }

    protected virtual string getProcessName()
    {
        return LM.getText("com@doing");
    }

    /// <summary>
    /// Speeds up this row's timer.
    /// </summary>
    public virtual void acc()
    {
        SCProgressView.acc(m_pData as ProgressInfo);
    }
}
