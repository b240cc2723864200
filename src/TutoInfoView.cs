using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The tutorial's hint panel: the step's text (TutoVO.desc); a click on it runs onClickAct (steps
/// that end on a click set it); startHide fades it out and removes it.
/// </summary>
public class TutoInfoView : MonoBehaviour
{
    public Action onClickAct { get; set; }

    private TutoVO _tutoVO;
    private bool _hiding;

    void Awake()
    {
        if (GetComponent<CanvasGroup>() == null)
        {
            gameObject.AddComponent<CanvasGroup>();
        }
        ViewBuildUtil.AddButton(transform, "Panel", string.Empty, onClick);
    }

    public TutoVO tutoVO
    {
        get { return _tutoVO; }
        set
        {
            _tutoVO = value;
            ViewBuildUtil.AddText(transform, "Panel/Text", _tutoVO != null ? _tutoVO.desc : string.Empty);
        }
    }

    public void onClick()
    {
        if (_hiding || onClickAct == null)
        {
            return;
        }
        onClickAct();
    }

    public void startHide()
    {
        if (_hiding)
        {
            return;
        }
        _hiding = true;
        StartCoroutine(hiding());
    }

    private IEnumerator hiding()
    {
        CanvasGroup group = GetComponent<CanvasGroup>();
        while (group.alpha > 0f)
        {
            group.alpha = Mathf.Max(0f, group.alpha - Time.deltaTime * 4f);
            yield return null;
        }
        Destroy(gameObject);
    }
}
